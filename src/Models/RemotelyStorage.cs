/*
 * Carries one set of remote storage settings as independent nullable properties, each getter and
 * setter passing straight to its own private field. Nothing is parsed or checked, so the object
 * holds whatever a caller assigns. [Serializable] lets runtime formatters copy it field by field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// RemotelyStorage
    /// </summary>
    [Serializable]
    public class RemotelyStorage
    {
        public RemotelyStorage()
        { }
        private string _ConnectionType;
        public string ConnectionType
        {
            set { _ConnectionType = value; }
            get { return _ConnectionType; }
        }
        private string _ServerAddress;
        public string ServerAddress
        {
            set { _ServerAddress = value; }
            get { return _ServerAddress; }
        }
        private string _StoragePath;
        public string StoragePath
        {
            set { _StoragePath = value; }
            get { return _StoragePath; }
        }
        /// <summary>
        /// Port is int?, so an unset port (null) stays distinct from 0, and any integer is stored
        /// as given.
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
        private string _PassWord;
        public string PassWord
        {
            set { _PassWord = value; }
            get { return _PassWord; }
        }
        /// <summary>
        /// SynMode is a free string with no fixed set of allowed values here.
        /// </summary>
        private string _SynMode;
        public string SynMode
        {
            set { _SynMode = value; }
            get { return _SynMode; }
        }
        /// <summary>
        /// UploadCycle and UploadTime are stored separately, and the class derives neither one from
        /// the other.
        /// </summary>
        private int? _UploadCycle;
        public int? UploadCycle
        {
            set { _UploadCycle = value; }
            get { return _UploadCycle; }
        }
        private DateTime? _UploadTime;
        public DateTime? UploadTime
        {
            set { _UploadTime = value; }
            get { return _UploadTime; }
        }
    }
}
