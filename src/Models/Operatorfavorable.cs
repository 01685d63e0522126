/*
 * Groups two optional dates, four nullable decimal rates and a few integer codes in one
 * serializable object. Every property stores and returns its backing field unchanged. No order is
 * checked between StartDate and EndDate, and no rate is computed here.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Operatorfavorable
    /// </summary>
    [Serializable]
    public class Operatorfavorable
    {
        public Operatorfavorable()
        { }
        private int? _FavorableType;
        public int? FavorableType
        {
            set { _FavorableType = value; }
            get { return _FavorableType; }
        }
        private int? _OperatorID;
        public int? OperatorID
        {
            set { _OperatorID = value; }
            get { return _OperatorID; }
        }
        /// <summary>
        /// StartDate and EndDate are independent, so an EndDate earlier than StartDate, or either
        /// date left null, is accepted as given.
        /// </summary>
        private DateTime? _StartDate;
        public DateTime? StartDate
        {
            set { _StartDate = value; }
            get { return _StartDate; }
        }
        private DateTime? _EndDate;
        public DateTime? EndDate
        {
            set { _EndDate = value; }
            get { return _EndDate; }
        }
        /// <summary>
        /// The rates are decimal?, so null (no rate set) stays distinct from a rate of 0m. Decimal
        /// also keeps a value such as 0.15 exact, which double does not.
        /// </summary>
        private decimal? _CallOutStartRate;
        public decimal? CallOutStartRate
        {
            set { _CallOutStartRate = value; }
            get { return _CallOutStartRate; }
        }
        private decimal? _CallOutAfterRate;
        public decimal? CallOutAfterRate
        {
            set { _CallOutAfterRate = value; }
            get { return _CallOutAfterRate; }
        }
        private decimal? _CallInStartRate;
        public decimal? CallInStartRate
        {
            set { _CallInStartRate = value; }
            get { return _CallInStartRate; }
        }
        private decimal? _CallInAfterRate;
        public decimal? CallInAfterRate
        {
            set { _CallInAfterRate = value; }
            get { return _CallInAfterRate; }
        }
        /// <summary>
        /// IsCallIn and FavorableType are int? rather than bool or enum, so any integer is
        /// accepted; its meaning lies with the code that reads it.
        /// </summary>
        private int? _IsCallIn;
        public int? IsCallIn
        {
            set { _IsCallIn = value; }
            get { return _IsCallIn; }
        }
        private int? _OperatorFavorableID;
        public int? OperatorFavorableID
        {
            set { _OperatorFavorableID = value; }
            get { return _OperatorFavorableID; }
        }
    }
}
