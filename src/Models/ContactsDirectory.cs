/*
 * Holds one named directory entry with its own ID and a parent ID of the same int? type, so
 * entries can point at one another. Nothing here prevents a null parent, a self-reference or a
 * cycle.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// ContactsDirectory
    /// </summary>
    [Serializable]
    public class ContactsDirectory
    {
        public ContactsDirectory()
        { }
        private string _ContactsDirectoryName;
        public string ContactsDirectoryName
        {
            set { _ContactsDirectoryName = value; }
            get { return _ContactsDirectoryName; }
        }
        private int? _ParentContactsDirectoryID;
        public int? ParentContactsDirectoryID
        {
            set { _ParentContactsDirectoryID = value; }
            get { return _ParentContactsDirectoryID; }
        }
        private int? _ContactsDirectoryID;
        public int? ContactsDirectoryID
        {
            set { _ContactsDirectoryID = value; }
            get { return _ContactsDirectoryID; }
        }
    }
}
