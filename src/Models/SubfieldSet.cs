/*
 * Serializable record grouping a subfield name, PBX brand and model, MAC and IP address strings, a
 * port, a user name, a password and a database name, plus a nullable identifier. Each property
 * only stores and returns its private field, so no format or range checks apply to any value.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// SubfieldSet
    /// </summary>
    [Serializable]
    public class SubfieldSet
    {
        public SubfieldSet()
        { }
        private string _SubfieldName;
        public string SubfieldName
        {
            set { _SubfieldName = value; }
            get { return _SubfieldName; }
        }
        private int? _Port;
        /// <summary>
        /// Nullable with no range check, so null, zero, negative or very large values are all kept
        /// as given.
        /// </summary>
        public int? Port
        {
            set { _Port = value; }
            get { return _Port; }
        }
        private string _PBXBrand;
        public string PBXBrand
        {
            set { _PBXBrand = value; }
            get { return _PBXBrand; }
        }
        private string _PBXModel;
        public string PBXModel
        {
            set { _PBXModel = value; }
            get { return _PBXModel; }
        }
        private string _MACAddress;
        /// <summary>
        /// MACAddress and IPAddress are plain strings; nothing here parses or normalises them.
        /// </summary>
        public string MACAddress
        {
            set { _MACAddress = value; }
            get { return _MACAddress; }
        }
        private int? _SubfieldID;
        /// <summary>
        /// Like Port, it stays null until set instead of defaulting to zero.
        /// </summary>
        public int? SubfieldID
        {
            set { _SubfieldID = value; }
            get { return _SubfieldID; }
        }
        private string _IPAddress;
        public string IPAddress
        {
            set { _IPAddress = value; }
            get { return _IPAddress; }
        }
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        private string _PassWord;
        public string PassWord
        {
            set { _PassWord = value; }
            get { return _PassWord; }
        }
        private string _DatabaseName;
        public string DatabaseName
        {
            set { _DatabaseName = value; }
            get { return _DatabaseName; }
        }
    }
}
