/*
 * Holds a dated rate entry tied to a charge scheme through ChargeSchemeID, with start and after
 * rates, a type code and its own ID, all as plain nullable properties.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Chargefavorable
    /// </summary>
    [Serializable]
    public class Chargefavorable
    {
        public Chargefavorable()
        { }
        private int? _ChargeSchemeID;
        public int? ChargeSchemeID
        {
            set { _ChargeSchemeID = value; }
            get { return _ChargeSchemeID; }
        }
        /// <summary>
        /// Nothing here enforces that StartDate is on or before EndDate, and either may be null, so
        /// code testing whether a date falls in the range must handle both cases.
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
        /// Rates are decimal? and accept any value, including zero or negatives.
        /// </summary>
        private decimal? _StartRate;
        public decimal? StartRate
        {
            set { _StartRate = value; }
            get { return _StartRate; }
        }
        private decimal? _AfterRate;
        public decimal? AfterRate
        {
            set { _AfterRate = value; }
            get { return _AfterRate; }
        }
        /// <summary>
        /// FavorableType is an integer code with no fixed range in this class.
        /// </summary>
        private int? _FavorableType;
        public int? FavorableType
        {
            set { _FavorableType = value; }
            get { return _FavorableType; }
        }
        private int? _ChargeFavorableID;
        public int? ChargeFavorableID
        {
            set { _ChargeFavorableID = value; }
            get { return _ChargeFavorableID; }
        }
    }
}
