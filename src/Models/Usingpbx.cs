/*
 * Holds one configuration as nullable properties, each a plain wrapper over a private field.
 * CommunDll, CommunParam, PbxDll and PbxParam are stored only as text; this class neither loads
 * nor parses them. [Serializable] lets runtime formatters copy the object field by field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Usingpbx
    /// </summary>
    [Serializable]
    public class Usingpbx
    {
        public Usingpbx()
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
        private string _PbxDll;
        public string PbxDll
        {
            set { _PbxDll = value; }
            get { return _PbxDll; }
        }
        private string _PbxParam;
        public string PbxParam
        {
            set { _PbxParam = value; }
            get { return _PbxParam; }
        }
        /// <summary>
        /// PbxState is bool?, so it has three states: true, false, and null when never set.
        /// </summary>
        private bool? _PbxState;
        public bool? PbxState
        {
            set { _PbxState = value; }
            get { return _PbxState; }
        }
        /// <summary>
        /// PBXNAME is stored separately from Brand and Mode; nothing builds it from them.
        /// </summary>
        private string _PBXNAME;
        public string PBXNAME
        {
            set { _PBXNAME = value; }
            get { return _PBXNAME; }
        }
        /// <summary>
        /// UsingPbxID is int?, like Trunk.UsingPbxID; this class keeps no list of trunks and checks
        /// nothing against them.
        /// </summary>
        private int? _UsingPbxID;
        public int? UsingPbxID
        {
            set { _UsingPbxID = value; }
            get { return _UsingPbxID; }
        }
    }
}
