/*
 * Serializable data holder for one backup log entry: when, where and which file, the type and
 * content, the result and the user. Properties are plain get/set with no checks, and the int and
 * DateTime members are nullable.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Backupnote
    /// </summary>
    [Serializable]
    public class Backupnote
    {
        public Backupnote()
        { }
        private DateTime? _BackupDate;
        public DateTime? BackupDate
        {
            set { _BackupDate = value; }
            get { return _BackupDate; }
        }
        private string _BackupPath;
        public string BackupPath
        {
            set { _BackupPath = value; }
            get { return _BackupPath; }
        }
        private string _FileName;
        public string FileName
        {
            set { _FileName = value; }
            get { return _FileName; }
        }
        /// <summary>
        /// BackupType and BackupResult are nullable ints with no enum here, so the meaning of each
        /// value lives in the code that writes them.
        /// </summary>
        private int? _BackupType;
        public int? BackupType
        {
            set { _BackupType = value; }
            get { return _BackupType; }
        }
        private string _BackupContent;
        public string BackupContent
        {
            set { _BackupContent = value; }
            get { return _BackupContent; }
        }
        private int? _BackupResult;
        public int? BackupResult
        {
            set { _BackupResult = value; }
            get { return _BackupResult; }
        }
        private string _BackupUser;
        public string BackupUser
        {
            set { _BackupUser = value; }
            get { return _BackupUser; }
        }
        /// <summary>
        /// BackupNoteID stays null until assigned.
        /// </summary>
        private int? _BackupNoteID;
        public int? BackupNoteID
        {
            set { _BackupNoteID = value; }
            get { return _BackupNoteID; }
        }
    }
}
