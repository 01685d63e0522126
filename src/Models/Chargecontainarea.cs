/*
 * Pairs a ChargeSchemeID with a TelephoneAreaID as two nullable integers, so each instance links
 * one scheme to one area. Either side may be null, and nothing here checks that the IDs exist.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Chargecontainarea
    /// </summary>
    [Serializable]
    public class Chargecontainarea
    {
        public Chargecontainarea()
        { }
        private int? _ChargeSchemeID;
        public int? ChargeSchemeID
        {
            set { _ChargeSchemeID = value; }
            get { return _ChargeSchemeID; }
        }
        private int? _TelephoneAreaID;
        public int? TelephoneAreaID
        {
            set { _TelephoneAreaID = value; }
            get { return _TelephoneAreaID; }
        }
    }
}
