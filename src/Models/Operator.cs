/*
 * A serializable record of duration and rate pairs: for CallOut, CallIn, MobileCallOut and
 * MobileCallIn it holds a Start and an After duration with a rate for each, plus three int? flags,
 * an area code, a name and an id. The pairs are scattered through the class, so match them by
 * name, not by position. Nothing here computes a charge from them; setters store values unchanged.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Operator
    /// </summary>
    [Serializable]
    public class Operator
    {
        public Operator()
        { }
        /// <summary>
        /// Durations are int? and rates decimal?; the unit of each is not fixed here, and null
        /// stays distinct from 0.
        /// </summary>
        private int? _CallInAfterDuration;
        public int? CallInAfterDuration
        {
            set { _CallInAfterDuration = value; }
            get { return _CallInAfterDuration; }
        }
        /// <summary>
        /// decimal keeps base-ten values exact, so a rate of 0.1 is stored as 0.1, not a binary
        /// approximation.
        /// </summary>
        private decimal? _CallInAfterRate;
        public decimal? CallInAfterRate
        {
            set { _CallInAfterRate = value; }
            get { return _CallInAfterRate; }
        }
        /// <summary>
        /// IsFixPhoneCallIn, IsMobileCallIn and IsDefault are int? flags with no named values; any
        /// int or null is accepted.
        /// </summary>
        private int? _IsFixPhoneCallIn;
        public int? IsFixPhoneCallIn
        {
            set { _IsFixPhoneCallIn = value; }
            get { return _IsFixPhoneCallIn; }
        }
        /// <summary>
        /// The four Mobile properties mirror the CallOut and CallIn ones but are set independently;
        /// nothing copies one set into the other.
        /// </summary>
        private int? _MobileCallOutStartDuration;
        public int? MobileCallOutStartDuration
        {
            set { _MobileCallOutStartDuration = value; }
            get { return _MobileCallOutStartDuration; }
        }
        private decimal? _MobileCallOutStartRate;
        public decimal? MobileCallOutStartRate
        {
            set { _MobileCallOutStartRate = value; }
            get { return _MobileCallOutStartRate; }
        }
        private int? _MobileCallOutAfterDuration;
        public int? MobileCallOutAfterDuration
        {
            set { _MobileCallOutAfterDuration = value; }
            get { return _MobileCallOutAfterDuration; }
        }
        private decimal? _MobileCallOutAfterRate;
        public decimal? MobileCallOutAfterRate
        {
            set { _MobileCallOutAfterRate = value; }
            get { return _MobileCallOutAfterRate; }
        }
        private int? _MobileCallInStartDuration;
        public int? MobileCallInStartDuration
        {
            set { _MobileCallInStartDuration = value; }
            get { return _MobileCallInStartDuration; }
        }
        private decimal? _MobileCallInStartRate;
        public decimal? MobileCallInStartRate
        {
            set { _MobileCallInStartRate = value; }
            get { return _MobileCallInStartRate; }
        }
        private int? _MobileCallInAfterDuration;
        public int? MobileCallInAfterDuration
        {
            set { _MobileCallInAfterDuration = value; }
            get { return _MobileCallInAfterDuration; }
        }
        private string _OperatorName;
        public string OperatorName
        {
            set { _OperatorName = value; }
            get { return _OperatorName; }
        }
        /// <summary>
        /// Pairs with MobileCallInAfterDuration above; the OperatorName property sits between them.
        /// </summary>
        private decimal? _MobileCallInAfterRate;
        public decimal? MobileCallInAfterRate
        {
            set { _MobileCallInAfterRate = value; }
            get { return _MobileCallInAfterRate; }
        }
        private int? _IsMobileCallIn;
        public int? IsMobileCallIn
        {
            set { _IsMobileCallIn = value; }
            get { return _IsMobileCallIn; }
        }
        /// <summary>
        /// Nothing here keeps IsDefault set on only one operator.
        /// </summary>
        private int? _IsDefault;
        public int? IsDefault
        {
            set { _IsDefault = value; }
            get { return _IsDefault; }
        }
        /// <summary>
        /// A string, so leading zeros survive: "010" and "10" differ.
        /// </summary>
        private string _AreaCode;
        public string AreaCode
        {
            set { _AreaCode = value; }
            get { return _AreaCode; }
        }
        private int? _CallOutStartDuration;
        public int? CallOutStartDuration
        {
            set { _CallOutStartDuration = value; }
            get { return _CallOutStartDuration; }
        }
        private decimal? _CallOutStartRate;
        public decimal? CallOutStartRate
        {
            set { _CallOutStartRate = value; }
            get { return _CallOutStartRate; }
        }
        private int? _CallOutAfterDuration;
        public int? CallOutAfterDuration
        {
            set { _CallOutAfterDuration = value; }
            get { return _CallOutAfterDuration; }
        }
        private decimal? _CallOutAfterRate;
        public decimal? CallOutAfterRate
        {
            set { _CallOutAfterRate = value; }
            get { return _CallOutAfterRate; }
        }
        /// <summary>
        /// CallInStartDuration and CallInStartRate pair with CallInAfterDuration and
        /// CallInAfterRate at the top of the class.
        /// </summary>
        private int? _CallInStartDuration;
        public int? CallInStartDuration
        {
            set { _CallInStartDuration = value; }
            get { return _CallInStartDuration; }
        }
        private decimal? _CallInStartRate;
        public decimal? CallInStartRate
        {
            set { _CallInStartRate = value; }
            get { return _CallInStartRate; }
        }
        /// <summary>
        /// Own id, null on a new instance since the constructor sets nothing.
        /// </summary>
        private int? _OperatorID;
        public int? OperatorID
        {
            set { _OperatorID = value; }
            get { return _OperatorID; }
        }
    }
}
