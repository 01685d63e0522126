/*
 * A serializable log of one operation: date and time as separate strings, type, user and real
 * name, content, and the upload, subfield and PBX fields shared with the warning logs. Setters
 * store values unchanged; nothing is parsed or derived.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Operaterecordlog
    /// </summary>
    [Serializable]
    public class Operaterecordlog
    {
        public Operaterecordlog()
        { }
        /// <summary>
        /// Strings, so sorting is textual: fixed-width zero-padded text orders correctly, but
        /// "9:05" sorts after "10:00".
        /// </summary>
        private string _OperateDate;
        public string OperateDate
        {
            set { _OperateDate = value; }
            get { return _OperateDate; }
        }
        private string _OperateTime;
        public string OperateTime
        {
            set { _OperateTime = value; }
            get { return _OperateTime; }
        }
        /// <summary>
        /// OperateType is a free string, not an enum, so any text is accepted.
        /// </summary>
        private string _OperateType;
        public string OperateType
        {
            set { _OperateType = value; }
            get { return _OperateType; }
        }
        /// <summary>
        /// UserName and RealName are stored separately; setting one does not change the other.
        /// </summary>
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        private string _RealName;
        public string RealName
        {
            set { _RealName = value; }
            get { return _RealName; }
        }
        private string _Content;
        public string Content
        {
            set { _Content = value; }
            get { return _Content; }
        }
        /// <summary>
        /// An int? flag with no named values, set independently of the other fields.
        /// </summary>
        private int? _UploadState;
        public int? UploadState
        {
            set { _UploadState = value; }
            get { return _UploadState; }
        }
        private string _SubfieldID;
        public string SubfieldID
        {
            set { _SubfieldID = value; }
            get { return _SubfieldID; }
        }
        private string _SubfieldName;
        public string SubfieldName
        {
            set { _SubfieldName = value; }
            get { return _SubfieldName; }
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
        /// <summary>
        /// Own id, null on a new instance.
        /// </summary>
        private int? _OperateRecordID;
        public int? OperateRecordID
        {
            set { _OperateRecordID = value; }
            get { return _OperateRecordID; }
        }
    }
}
