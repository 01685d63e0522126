/*
 * Holds one record's values as a mutable set of nullable properties: CallRecordID and RecordLogID
 * as int?, the rest as strings. Each property reads and writes only its own private field, with no
 * checks and no links between properties. Being [Serializable], it is copied by runtime formatters
 * through those private fields, so renaming a field changes the serialized form.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Recordlog
    /// </summary>
    [Serializable]
    public class Recordlog
    {
        /// <summary>
        /// Sets nothing, so every property reads null until it is assigned.
        /// </summary>
        public Recordlog()
        { }
        private int? _CallRecordID;
        public int? CallRecordID
        {
            set { _CallRecordID = value; }
            get { return _CallRecordID; }
        }
        private string _SavePath;
        public string SavePath
        {
            set { _SavePath = value; }
            get { return _SavePath; }
        }
        private string _FileName;
        public string FileName
        {
            set { _FileName = value; }
            get { return _FileName; }
        }
        private string _RecordText;
        public string RecordText
        {
            set { _RecordText = value; }
            get { return _RecordText; }
        }
        private string _FileINName;
        public string FileINName
        {
            set { _FileINName = value; }
            get { return _FileINName; }
        }
        /// <summary>
        /// task_id_IN and task_id_OUT are stored independently of FileINName and FileOUTName;
        /// setting one leaves the others unchanged, so callers keep them consistent.
        /// </summary>
        private string _task_id_IN;
        public string task_id_IN
        {
            set { _task_id_IN = value; }
            get { return _task_id_IN; }
        }
        private string _FileOUTName;
        public string FileOUTName
        {
            set { _FileOUTName = value; }
            get { return _FileOUTName; }
        }
        private string _task_id_OUT;
        public string task_id_OUT
        {
            set { _task_id_OUT = value; }
            get { return _task_id_OUT; }
        }
        private int? _RecordLogID;
        public int? RecordLogID
        {
            set { _RecordLogID = value; }
            get { return _RecordLogID; }
        }
    }
}
