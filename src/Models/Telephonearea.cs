/*
 * Holds a code, an area and a name as strings, plus TelephoneAreaID as int?, each stored in its
 * own field with no checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Telephonearea
    /// </summary>
    [Serializable]
    public class Telephonearea
    {
        public Telephonearea()
        { }
        /// <summary>
        /// AreaCode is a string, so leading zeros are kept, which a numeric type would drop.
        /// </summary>
        private string _AreaCode;
        public string AreaCode
        {
            set { _AreaCode = value; }
            get { return _AreaCode; }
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
        private int? _TelephoneAreaID;
        public int? TelephoneAreaID
        {
            set { _TelephoneAreaID = value; }
            get { return _TelephoneAreaID; }
        }
    }
}
