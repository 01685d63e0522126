/*
 * Holds a few integer settings and a text field in a serializable object. Its properties are
 * direct pass-throughs with no validation.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// PhoneWarning
    /// </summary>
    [Serializable]
    public class PhoneWarning
    {
        public PhoneWarning()
        { }
        private int? _IsStart;
        public int? IsStart
        {
            set { _IsStart = value; }
            get { return _IsStart; }
        }
        /// <summary>
        /// Intervals and Times are int? with no lower bound, so 0, a negative number or null are
        /// all stored as given. Any code that loops or waits on these values must guard those
        /// cases.
        /// </summary>
        private int? _Intervals;
        public int? Intervals
        {
            set { _Intervals = value; }
            get { return _Intervals; }
        }
        private int? _Times;
        public int? Times
        {
            set { _Times = value; }
            get { return _Times; }
        }
        private int? _JFPopup;
        public int? JFPopup
        {
            set { _JFPopup = value; }
            get { return _JFPopup; }
        }
        private int? _HWTPopup;
        public int? HWTPopup
        {
            set { _HWTPopup = value; }
            get { return _HWTPopup; }
        }
        private int? _FJDegrade;
        public int? FJDegrade
        {
            set { _FJDegrade = value; }
            get { return _FJDegrade; }
        }
        private int? _WarningType;
        public int? WarningType
        {
            set { _WarningType = value; }
            get { return _WarningType; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        /// <summary>
        /// The key property here is lowercase id, unlike ID in the other classes. Code that matches
        /// properties by name with case sensitivity must use this exact spelling.
        /// </summary>
        private int? _id;
        public int? id
        {
            set { _id = value; }
            get { return _id; }
        }
    }
}
