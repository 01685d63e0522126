/*
 * A serializable lookup row tying a HeadCode string to an area code and area name, with a nullable
 * id; it holds data only and does no matching itself.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Mobilarea
    /// </summary>
    [Serializable]
    public class Mobilarea
    {
        public Mobilarea()
        { }
        /// <summary>
        /// A string, so leading zeros survive: "013" and "13" are different codes.
        /// </summary>
        private string _HeadCode;
        public string HeadCode
        {
            set { _HeadCode = value; }
            get { return _HeadCode; }
        }
        private string _Area;
        public string Area
        {
            set { _Area = value; }
            get { return _Area; }
        }
        private string _AreaName;
        public string AreaName
        {
            set { _AreaName = value; }
            get { return _AreaName; }
        }
        private int? _MobilAreaID;
        public int? MobilAreaID
        {
            set { _MobilAreaID = value; }
            get { return _MobilAreaID; }
        }
    }
}
