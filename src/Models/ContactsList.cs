/*
 * Holds one contact's details as plain string properties, plus a numeric ID, a directory ID and an
 * ordering value as int?. Each is read and written through a private field without checks, and the
 * empty constructor leaves all of them null. Several values come in numbered sets, such as two
 * home phones, four mobile phones and two portraits, each stored as a separate property, so there
 * is no collection to loop over. Marking the class Serializable lets field-based serializers
 * capture the private fields by name.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// ContactsList
    /// </summary>
    [Serializable]
    public class ContactsList
    {
        public ContactsList()
        { }
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        private string _ContactName;
        public string ContactName
        {
            set { _ContactName = value; }
            get { return _ContactName; }
        }
        private string _CompanyName;
        public string CompanyName
        {
            set { _CompanyName = value; }
            get { return _CompanyName; }
        }
        private string _DepartmentName;
        public string DepartmentName
        {
            set { _DepartmentName = value; }
            get { return _DepartmentName; }
        }
        private string _JobTitle;
        public string JobTitle
        {
            set { _JobTitle = value; }
            get { return _JobTitle; }
        }
        /// <summary>
        /// Phone numbers are strings, so leading zeros, spaces and a plus sign are kept exactly as
        /// assigned.
        /// </summary>
        private string _OfficePhone;
        public string OfficePhone
        {
            set { _OfficePhone = value; }
            get { return _OfficePhone; }
        }
        /// <summary>
        /// MobilePhone has no suffix while its siblings are named Two to Four, so code gathering
        /// every mobile number must read all four properties.
        /// </summary>
        private string _MobilePhone;
        public string MobilePhone
        {
            set { _MobilePhone = value; }
            get { return _MobilePhone; }
        }
        /// <summary>
        /// Mail, MobileEmail and WorkEmail are three separate strings, and nothing here checks
        /// their format or keeps them distinct.
        /// </summary>
        private string _Mail;
        public string Mail
        {
            set { _Mail = value; }
            get { return _Mail; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        /// <summary>
        /// The PinYin fields are stored separately from ContactName, DepartmentName and JobTitle,
        /// so setting a name does not update its PinYin counterpart.
        /// </summary>
        private string _ContactPinYin;
        public string ContactPinYin
        {
            set { _ContactPinYin = value; }
            get { return _ContactPinYin; }
        }
        private string _DepartmentPinYin;
        public string DepartmentPinYin
        {
            set { _DepartmentPinYin = value; }
            get { return _DepartmentPinYin; }
        }
        private string _JobTitlePinYin;
        public string JobTitlePinYin
        {
            set { _JobTitlePinYin = value; }
            get { return _JobTitlePinYin; }
        }
        private string _HomePhoneOne;
        public string HomePhoneOne
        {
            set { _HomePhoneOne = value; }
            get { return _HomePhoneOne; }
        }
        private string _HomePhoneTwo;
        public string HomePhoneTwo
        {
            set { _HomePhoneTwo = value; }
            get { return _HomePhoneTwo; }
        }
        private string _MobilePhoneTwo;
        public string MobilePhoneTwo
        {
            set { _MobilePhoneTwo = value; }
            get { return _MobilePhoneTwo; }
        }
        private string _MobilePhoneThree;
        public string MobilePhoneThree
        {
            set { _MobilePhoneThree = value; }
            get { return _MobilePhoneThree; }
        }
        private string _MobilePhoneFour;
        public string MobilePhoneFour
        {
            set { _MobilePhoneFour = value; }
            get { return _MobilePhoneFour; }
        }
        /// <summary>
        /// PortraitureOne and PortraitureTwo are strings, and this class holds whatever text is
        /// assigned without loading or checking what it names.
        /// </summary>
        private string _PortraitureOne;
        public string PortraitureOne
        {
            set { _PortraitureOne = value; }
            get { return _PortraitureOne; }
        }
        private string _PortraitureTwo;
        public string PortraitureTwo
        {
            set { _PortraitureTwo = value; }
            get { return _PortraitureTwo; }
        }
        private string _MobileEmail;
        public string MobileEmail
        {
            set { _MobileEmail = value; }
            get { return _MobileEmail; }
        }
        private string _WorkEmail;
        public string WorkEmail
        {
            set { _WorkEmail = value; }
            get { return _WorkEmail; }
        }
        private string _Address;
        public string Address
        {
            set { _Address = value; }
            get { return _Address; }
        }
        private string _Remarks;
        public string Remarks
        {
            set { _Remarks = value; }
            get { return _Remarks; }
        }
        /// <summary>
        /// Same name and int? type as ContactsDirectory.ContactsDirectoryID, which lets a contact
        /// be matched to a directory entry. Null leaves the contact without one.
        /// </summary>
        private int? _ContactsDirectoryID;
        public int? ContactsDirectoryID
        {
            set { _ContactsDirectoryID = value; }
            get { return _ContactsDirectoryID; }
        }
        private string _OfficesName;
        public string OfficesName
        {
            set { _OfficesName = value; }
            get { return _OfficesName; }
        }
        /// <summary>
        /// ID is null on a new instance and must be set before code can rely on it.
        /// </summary>
        private int? _ID;
        public int? ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        /// <summary>
        /// OrderByTop is an int? with no range here. Null is distinct from 0, so sorting code must
        /// decide where nulls go.
        /// </summary>
        private int? _OrderByTop;
        public int? OrderByTop
        {
            set { _OrderByTop = value; }
            get { return _OrderByTop; }
        }
    }
}
