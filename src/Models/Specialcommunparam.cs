/*
 * Serializable record of five strings and a nullable integer identifier. Each one is kept in a
 * private field behind a property that stores and returns the value with no validation or
 * defaults.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Specialcommunparam
    /// </summary>
    [Serializable]
    public class Specialcommunparam
    {
        public Specialcommunparam()
        { }
        /// <summary>
        /// Under [Serializable] the private fields, not the properties, are what gets serialized,
        /// so renaming them changes the stored form.
        /// </summary>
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
        private int? _SpecialCommunParamID;
        /// <summary>
        /// Nullable, so it stays null until set rather than defaulting to zero.
        /// </summary>
        public int? SpecialCommunParamID
        {
            set { _SpecialCommunParamID = value; }
            get { return _SpecialCommunParamID; }
        }
    }
}
