/*
 * Groups a database type, address, port and name, a user name and password, a query string, a URL
 * path and many strings whose names end in Field, all in one serializable object. Every property
 * is a direct pass-through with no validation, so an instance is only a container for another
 * component to read. Unset values stay null. Nothing here checks that the field names exist or
 * that the query is valid.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Recordintegration
    /// </summary>
    [Serializable]
    public class Recordintegration
    {
        public Recordintegration()
        { }
        private string _BrandName;
        public string BrandName
        {
            set { _BrandName = value; }
            get { return _BrandName; }
        }
        /// <summary>
        /// DataBaseType is an int? rather than an enum, so any integer is accepted; which value
        /// selects which kind of database is decided by the code that reads it.
        /// </summary>
        private int? _DataBaseType;
        public int? DataBaseType
        {
            set { _DataBaseType = value; }
            get { return _DataBaseType; }
        }
        /// <summary>
        /// Each property ending in Field is a plain string. An empty or wrong name is stored the
        /// same way as a correct one, and the mismatch only shows up when the value is used.
        /// </summary>
        private string _EndTimeField;
        public string EndTimeField
        {
            set { _EndTimeField = value; }
            get { return _EndTimeField; }
        }
        private string _CallTimeField;
        public string CallTimeField
        {
            set { _CallTimeField = value; }
            get { return _CallTimeField; }
        }
        private string _ExtensionNumField;
        public string ExtensionNumField
        {
            set { _ExtensionNumField = value; }
            get { return _ExtensionNumField; }
        }
        private string _TrunkNumField;
        public string TrunkNumField
        {
            set { _TrunkNumField = value; }
            get { return _TrunkNumField; }
        }
        private string _CallDirectionField;
        public string CallDirectionField
        {
            set { _CallDirectionField = value; }
            get { return _CallDirectionField; }
        }
        private string _TelephoneNumberField;
        public string TelephoneNumberField
        {
            set { _TelephoneNumberField = value; }
            get { return _TelephoneNumberField; }
        }
        private string _CallNumberField;
        public string CallNumberField
        {
            set { _CallNumberField = value; }
            get { return _CallNumberField; }
        }
        private string _CalledNumberField;
        public string CalledNumberField
        {
            set { _CalledNumberField = value; }
            get { return _CalledNumberField; }
        }
        private string _SavePathField;
        public string SavePathField
        {
            set { _SavePathField = value; }
            get { return _SavePathField; }
        }
        private string _FileNameField;
        public string FileNameField
        {
            set { _FileNameField = value; }
            get { return _FileNameField; }
        }
        private string _DataBaseAddress;
        public string DataBaseAddress
        {
            set { _DataBaseAddress = value; }
            get { return _DataBaseAddress; }
        }
        /// <summary>
        /// QuerySentence is stored verbatim. This class does not combine it with the Field
        /// properties or escape anything in it.
        /// </summary>
        private string _QuerySentence;
        public string QuerySentence
        {
            set { _QuerySentence = value; }
            get { return _QuerySentence; }
        }
        private string _URLPath;
        public string URLPath
        {
            set { _URLPath = value; }
            get { return _URLPath; }
        }
        /// <summary>
        /// TimeBoundValue is text, so a bound such as "30" arrives as a string and must be parsed
        /// before use.
        /// </summary>
        private string _TimeBoundValue;
        public string TimeBoundValue
        {
            set { _TimeBoundValue = value; }
            get { return _TimeBoundValue; }
        }
        private int? _IsStart;
        public int? IsStart
        {
            set { _IsStart = value; }
            get { return _IsStart; }
        }
        private int? _RelationShipType;
        public int? RelationShipType
        {
            set { _RelationShipType = value; }
            get { return _RelationShipType; }
        }
        /// <summary>
        /// Port is int? with no range check, so null, 0 or out-of-range numbers pass through
        /// unchanged.
        /// </summary>
        private int? _Port;
        public int? Port
        {
            set { _Port = value; }
            get { return _Port; }
        }
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        /// <summary>
        /// PassWord is held in a plain string field like the others, so it is included when the
        /// object goes through runtime serialization.
        /// </summary>
        private string _PassWord;
        public string PassWord
        {
            set { _PassWord = value; }
            get { return _PassWord; }
        }
        private string _DataBaseName;
        public string DataBaseName
        {
            set { _DataBaseName = value; }
            get { return _DataBaseName; }
        }
        private string _TableNameField;
        public string TableNameField
        {
            set { _TableNameField = value; }
            get { return _TableNameField; }
        }
        private string _CallDateField;
        public string CallDateField
        {
            set { _CallDateField = value; }
            get { return _CallDateField; }
        }
        private string _StartTimeField;
        public string StartTimeField
        {
            set { _StartTimeField = value; }
            get { return _StartTimeField; }
        }
    }
}
