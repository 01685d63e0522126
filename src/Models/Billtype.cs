/*
 * Serializable data holder that gives one BillType an int value for each call category, such as
 * local, long-distance, IP, voice, internet and other. Properties are plain get/set over nullable
 * ints, so any category can be null.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billtype
    /// </summary>
    [Serializable]
    public class Billtype
    {
        public Billtype()
        { }
        private int? _LocalCalls;
        public int? LocalCalls
        {
            set { _LocalCalls = value; }
            get { return _LocalCalls; }
        }
        private int? _InternalLong;
        public int? InternalLong
        {
            set { _InternalLong = value; }
            get { return _InternalLong; }
        }
        private int? _HMTLong;
        public int? HMTLong
        {
            set { _HMTLong = value; }
            get { return _HMTLong; }
        }
        private int? _InternationalLong;
        public int? InternationalLong
        {
            set { _InternationalLong = value; }
            get { return _InternationalLong; }
        }
        private int? _IPLong;
        public int? IPLong
        {
            set { _IPLong = value; }
            get { return _IPLong; }
        }
        private int? _LocalVoice;
        public int? LocalVoice
        {
            set { _LocalVoice = value; }
            get { return _LocalVoice; }
        }
        private int? _LocalInternet;
        public int? LocalInternet
        {
            set { _LocalInternet = value; }
            get { return _LocalInternet; }
        }
        private int? _Other;
        public int? Other
        {
            set { _Other = value; }
            get { return _Other; }
        }
        /// <summary>
        /// BillType has the same name and type as on Billinfo and Billreceiver, which lets rows be
        /// matched by value.
        /// </summary>
        private int? _BillType;
        public int? BillType
        {
            set { _BillType = value; }
            get { return _BillType; }
        }
        /// <summary>
        /// LocalCallIn is the only category named for inbound calls, and like the rest it is a
        /// nullable int.
        /// </summary>
        private int? _LocalCallIn;
        public int? LocalCallIn
        {
            set { _LocalCallIn = value; }
            get { return _LocalCallIn; }
        }
    }
}
