/*
 * Holds one warning configuration as nullable properties, each a direct wrapper over a private
 * field. The switches IsStart, IsAdminReceive, IsDeptReceive, IsEmployeeReceive and IsOtherReceive
 * are int? rather than bool?, so they accept any integer. Subject and Content are plain text.
 * [Serializable] lets runtime formatters copy the object field by field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Warninginfo
    /// </summary>
    [Serializable]
    public class Warninginfo
    {
        public Warninginfo()
        { }
        /// <summary>
        /// WarningType is int? with no named values defined here.
        /// </summary>
        private int? _WarningType;
        public int? WarningType
        {
            set { _WarningType = value; }
            get { return _WarningType; }
        }
        private int? _IsStart;
        public int? IsStart
        {
            set { _IsStart = value; }
            get { return _IsStart; }
        }
        /// <summary>
        /// BalanceDay and WarningDuration accept any integer, zero and negative included, and this
        /// class records no units for them.
        /// </summary>
        private int? _BalanceDay;
        public int? BalanceDay
        {
            set { _BalanceDay = value; }
            get { return _BalanceDay; }
        }
        private int? _WarningDuration;
        public int? WarningDuration
        {
            set { _WarningDuration = value; }
            get { return _WarningDuration; }
        }
        private int? _IsAdminReceive;
        public int? IsAdminReceive
        {
            set { _IsAdminReceive = value; }
            get { return _IsAdminReceive; }
        }
        private int? _IsDeptReceive;
        public int? IsDeptReceive
        {
            set { _IsDeptReceive = value; }
            get { return _IsDeptReceive; }
        }
        private int? _IsEmployeeReceive;
        public int? IsEmployeeReceive
        {
            set { _IsEmployeeReceive = value; }
            get { return _IsEmployeeReceive; }
        }
        private int? _IsOtherReceive;
        public int? IsOtherReceive
        {
            set { _IsOtherReceive = value; }
            get { return _IsOtherReceive; }
        }
        private string _Subject;
        public string Subject
        {
            set { _Subject = value; }
            get { return _Subject; }
        }
        private string _Content;
        public string Content
        {
            set { _Content = value; }
            get { return _Content; }
        }
        /// <summary>
        /// TakeEffectDay is a string, so any set or format of days is stored unparsed.
        /// </summary>
        private string _TakeEffectDay;
        public string TakeEffectDay
        {
            set { _TakeEffectDay = value; }
            get { return _TakeEffectDay; }
        }
        /// <summary>
        /// Each setter stores its value on its own, so this class keeps no order between
        /// TakeEffectStartTime and TakeEffectEndTime.
        /// </summary>
        private DateTime? _TakeEffectStartTime;
        public DateTime? TakeEffectStartTime
        {
            set { _TakeEffectStartTime = value; }
            get { return _TakeEffectStartTime; }
        }
        private DateTime? _TakeEffectEndTime;
        public DateTime? TakeEffectEndTime
        {
            set { _TakeEffectEndTime = value; }
            get { return _TakeEffectEndTime; }
        }
    }
}
