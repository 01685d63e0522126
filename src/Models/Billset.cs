/*
 * Serializable data holder for bill scheduling, with separate monthly, weekly and daily switches,
 * each with balance-cycle and send-time values. Properties are plain get/set over nullable fields.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billset
    /// </summary>
    [Serializable]
    public class Billset
    {
        public Billset()
        { }
        /// <summary>
        /// IsMonthSend, IsWeekSend and IsDaySend are nullable ints rather than bools, so they can
        /// be null until set.
        /// </summary>
        private int? _IsMonthSend;
        public int? IsMonthSend
        {
            set { _IsMonthSend = value; }
            get { return _IsMonthSend; }
        }
        /// <summary>
        /// The send and balance times are whole DateTime values, and this class keeps any date part
        /// exactly as given.
        /// </summary>
        private DateTime? _WeekSendTime;
        public DateTime? WeekSendTime
        {
            set { _WeekSendTime = value; }
            get { return _WeekSendTime; }
        }
        private DateTime? _DayBalanceCyc;
        public DateTime? DayBalanceCyc
        {
            set { _DayBalanceCyc = value; }
            get { return _DayBalanceCyc; }
        }
        private DateTime? _DaySendTime;
        public DateTime? DaySendTime
        {
            set { _DaySendTime = value; }
            get { return _DaySendTime; }
        }
        private int? _IsWeekSend;
        public int? IsWeekSend
        {
            set { _IsWeekSend = value; }
            get { return _IsWeekSend; }
        }
        private int? _IsDaySend;
        public int? IsDaySend
        {
            set { _IsDaySend = value; }
            get { return _IsDaySend; }
        }
        /// <summary>
        /// MonthBalanceCyc and MonthBalanceDay are ints with no range check, so a day such as 31 is
        /// stored even for months that lack it.
        /// </summary>
        private int? _MonthBalanceCyc;
        public int? MonthBalanceCyc
        {
            set { _MonthBalanceCyc = value; }
            get { return _MonthBalanceCyc; }
        }
        private int? _MonthBalanceDay;
        public int? MonthBalanceDay
        {
            set { _MonthBalanceDay = value; }
            get { return _MonthBalanceDay; }
        }
        private DateTime? _MonthBalanceTime;
        public DateTime? MonthBalanceTime
        {
            set { _MonthBalanceTime = value; }
            get { return _MonthBalanceTime; }
        }
        private DateTime? _MonthSendTime;
        public DateTime? MonthSendTime
        {
            set { _MonthSendTime = value; }
            get { return _MonthSendTime; }
        }
        /// <summary>
        /// WeekBalanceCyc is a string, while DayBalanceCyc is a DateTime and MonthBalanceCyc an
        /// int, so each cycle field has its own format.
        /// </summary>
        private string _WeekBalanceCyc;
        public string WeekBalanceCyc
        {
            set { _WeekBalanceCyc = value; }
            get { return _WeekBalanceCyc; }
        }
        private DateTime? _WeekBalanceTime;
        public DateTime? WeekBalanceTime
        {
            set { _WeekBalanceTime = value; }
            get { return _WeekBalanceTime; }
        }
    }
}
