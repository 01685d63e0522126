/*
 * A serializable record pairing brand and mode text with ids and one nested Commonpbxparam object;
 * setters store values as given, with no checks or derived fields.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Defaultpbx
    /// </summary>
    [Serializable]
    public class Defaultpbx
    {
        public Defaultpbx()
        { }
        private string _Brand;
        public string Brand
        {
            set { _Brand = value; }
            get { return _Brand; }
        }
        private string _Mode;
        public string Mode
        {
            set { _Mode = value; }
            get { return _Mode; }
        }
        /// <summary>
        /// Unlike the nullable ids here, this is a plain int, so a new instance reads 0 instead of
        /// null.
        /// </summary>
        private int _PbxParamID;
        public int PbxParamID
        {
            set { _PbxParamID = value; }
            get { return _PbxParamID; }
        }
        private int? _IsCommon;
        public int? IsCommon
        {
            set { _IsCommon = value; }
            get { return _IsCommon; }
        }
        private int? _DefaultPbxID;
        public int? DefaultPbxID
        {
            set { _DefaultPbxID = value; }
            get { return _DefaultPbxID; }
        }
        /// <summary>
        /// Binary serialization of a Defaultpbx also walks this field, so a non-null value needs a
        /// serializable type.
        /// </summary>
        private Commonpbxparam _CommonPbxParam;
        public Commonpbxparam CommonPbxParam
        {
            set { _CommonPbxParam = value; }
            get { return _CommonPbxParam; }
        }
    }
}
