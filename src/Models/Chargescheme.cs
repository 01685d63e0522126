/*
 * Describes one charging rule as plain nullable properties. Some fields are used for matching,
 * such as CallDirection, HeadCode, TargetNum and TelephoneTrafficType. Others set the price of an
 * initial period and of later intervals. The class computes no charge itself; it only carries
 * these values for code that does.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Chargescheme
    /// </summary>
    [Serializable]
    public class Chargescheme
    {
        public Chargescheme()
        { }
        private decimal? _AfterRate;
        public decimal? AfterRate
        {
            set { _AfterRate = value; }
            get { return _AfterRate; }
        }
        private int? _TelephoneTrafficType;
        public int? TelephoneTrafficType
        {
            set { _TelephoneTrafficType = value; }
            get { return _TelephoneTrafficType; }
        }
        /// <summary>
        /// IsAddLocalCharge is an int? rather than a bool, so it can hold values other than 0 and
        /// 1, and null is a third state distinct from either.
        /// </summary>
        private int? _IsAddLocalCharge;
        public int? IsAddLocalCharge
        {
            set { _IsAddLocalCharge = value; }
            get { return _IsAddLocalCharge; }
        }
        private string _Remark;
        public string Remark
        {
            set { _Remark = value; }
            get { return _Remark; }
        }
        private int? _OperatorID;
        public int? OperatorID
        {
            set { _OperatorID = value; }
            get { return _OperatorID; }
        }
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        /// <summary>
        /// HeadCode and TargetNum are strings, so leading zeros in a number prefix are kept exactly
        /// as assigned.
        /// </summary>
        private string _HeadCode;
        public string HeadCode
        {
            set { _HeadCode = value; }
            get { return _HeadCode; }
        }
        private string _TargetNum;
        public string TargetNum
        {
            set { _TargetNum = value; }
            get { return _TargetNum; }
        }
        /// <summary>
        /// Duration and interval fields are int? with no unit fixed here. A zero interval is
        /// accepted, so code dividing by StartInterval or AfterInterval must guard against it.
        /// </summary>
        private int? _StartDuration;
        public int? StartDuration
        {
            set { _StartDuration = value; }
            get { return _StartDuration; }
        }
        private int? _StartInterval;
        public int? StartInterval
        {
            set { _StartInterval = value; }
            get { return _StartInterval; }
        }
        private decimal? _StartRate;
        public decimal? StartRate
        {
            set { _StartRate = value; }
            get { return _StartRate; }
        }
        private int? _AfterInterval;
        public int? AfterInterval
        {
            set { _AfterInterval = value; }
            get { return _AfterInterval; }
        }
        /// <summary>
        /// Chargecontainarea and Chargefavorable refer to a scheme through a ChargeSchemeID of this
        /// same type.
        /// </summary>
        private int? _ChargeSchemeID;
        public int? ChargeSchemeID
        {
            set { _ChargeSchemeID = value; }
            get { return _ChargeSchemeID; }
        }
    }
}
