/*
 * A serializable record of nullable ids and three strings, read and written through plain
 * properties whose setters store values without checks; a new instance has every property null.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Defaultcommun
    /// </summary>
    [Serializable]
    public class Defaultcommun
    {
        public Defaultcommun()
        { }
        /// <summary>
        /// Nullable, so an unset id reads as null rather than 0; the same property name also
        /// appears on Defaultpbx.
        /// </summary>
        private int? _DefaultPbxID;
        public int? DefaultPbxID
        {
            set { _DefaultPbxID = value; }
            get { return _DefaultPbxID; }
        }
        private string _CommunName;
        public string CommunName
        {
            set { _CommunName = value; }
            get { return _CommunName; }
        }
        private string _CommunDll;
        public string CommunDll
        {
            set { _CommunDll = value; }
            get { return _CommunDll; }
        }
        private string _CommunParam;
        public string CommunParam
        {
            set { _CommunParam = value; }
            get { return _CommunParam; }
        }
        /// <summary>
        /// Binary serialization stores the private backing fields by name, so renaming
        /// _DefaultCommunID changes the serialized form.
        /// </summary>
        private int? _DefaultCommunID;
        public int? DefaultCommunID
        {
            set { _DefaultCommunID = value; }
            get { return _DefaultCommunID; }
        }
    }
}
