/*
 * Serializable data holder for the settings of one BillType value: switch fields plus subject and
 * content text, each a plain get/set.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billinfo
    /// </summary>
    [Serializable]
    public class Billinfo
    {
        public Billinfo()
        { }
        /// <summary>
        /// BillType has the same name and type as the field on Billreceiver and Billtype.
        /// </summary>
        private int? _BillType;
        public int? BillType
        {
            set { _BillType = value; }
            get { return _BillType; }
        }
        /// <summary>
        /// IsStart, IsAdminReceive, IsOtherReceive and IsSendAffix are nullable ints rather than
        /// bools, so each has a null state until set, and readers must decide how to treat it.
        /// </summary>
        private int? _IsStart;
        public int? IsStart
        {
            set { _IsStart = value; }
            get { return _IsStart; }
        }
        private int? _IsAdminReceive;
        public int? IsAdminReceive
        {
            set { _IsAdminReceive = value; }
            get { return _IsAdminReceive; }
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
        private int? _IsSendAffix;
        public int? IsSendAffix
        {
            set { _IsSendAffix = value; }
            get { return _IsSendAffix; }
        }
    }
}
