/*
 * Describes one trunk as nullable properties: OperatorID, UsingPbxID and TrunkID as int?, the rest
 * as strings. Each property stores straight into its own field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Trunk
    /// </summary>
    [Serializable]
    public class Trunk
    {
        public Trunk()
        { }
        private int? _OperatorID;
        public int? OperatorID
        {
            set { _OperatorID = value; }
            get { return _OperatorID; }
        }
        private int? _UsingPbxID;
        public int? UsingPbxID
        {
            set { _UsingPbxID = value; }
            get { return _UsingPbxID; }
        }
        /// <summary>
        /// TrunkPort and TrunkNum are text, so leading zeros and non-digit characters are kept as
        /// given.
        /// </summary>
        private string _TrunkPort;
        public string TrunkPort
        {
            set { _TrunkPort = value; }
            get { return _TrunkPort; }
        }
        private string _TrunkNum;
        public string TrunkNum
        {
            set { _TrunkNum = value; }
            get { return _TrunkNum; }
        }
        private string _CallOutNum;
        public string CallOutNum
        {
            set { _CallOutNum = value; }
            get { return _CallOutNum; }
        }
        /// <summary>
        /// FixedCallRate is a string, so no number is parsed here, and any arithmetic needs the
        /// caller to parse it first.
        /// </summary>
        private string _FixedCallRate;
        public string FixedCallRate
        {
            set { _FixedCallRate = value; }
            get { return _FixedCallRate; }
        }
        private int? _TrunkID;
        public int? TrunkID
        {
            set { _TrunkID = value; }
            get { return _TrunkID; }
        }
    }
}
