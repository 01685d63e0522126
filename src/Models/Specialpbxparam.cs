/*
 * Serializable record of three strings and a nullable integer identifier; every property just
 * stores and returns its private field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Specialpbxparam
    /// </summary>
    [Serializable]
    public class Specialpbxparam
    {
        public Specialpbxparam()
        { }
        /// <summary>
        /// Brand and Mode carry no constraints here; any string or null is accepted.
        /// </summary>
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
        private string _PbxParam;
        public string PbxParam
        {
            set { _PbxParam = value; }
            get { return _PbxParam; }
        }
        private int? _SpecialPbxParamID;
        /// <summary>
        /// Null until assigned; an instance from the empty constructor has every member null.
        /// </summary>
        public int? SpecialPbxParamID
        {
            set { _SpecialPbxParamID = value; }
            get { return _SpecialPbxParamID; }
        }
    }
}
