/*
 * A serializable rule record holding a head string, two lengths, a direction, replacement text, a
 * trunk and a PBX id. No method here applies the rule; values are only stored.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Numberfilter
    /// </summary>
    [Serializable]
    public class Numberfilter
    {
        public Numberfilter()
        { }
        private string _HeadNum;
        public string HeadNum
        {
            set { _HeadNum = value; }
            get { return _HeadNum; }
        }
        /// <summary>
        /// NumLength and DelLength are int? with no range check; null stays distinct from 0 and
        /// negative values are accepted.
        /// </summary>
        private int? _NumLength;
        public int? NumLength
        {
            set { _NumLength = value; }
            get { return _NumLength; }
        }
        private int? _DelLength;
        public int? DelLength
        {
            set { _DelLength = value; }
            get { return _DelLength; }
        }
        /// <summary>
        /// A string here, while Durationwarninglog and Importrecord store CallDirection as int?.
        /// </summary>
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        private string _ChangeNum;
        public string ChangeNum
        {
            set { _ChangeNum = value; }
            get { return _ChangeNum; }
        }
        private string _TrunkNum;
        public string TrunkNum
        {
            set { _TrunkNum = value; }
            get { return _TrunkNum; }
        }
        /// <summary>
        /// An int? id; nothing here checks that it matches a DefaultPbxID or any other record.
        /// </summary>
        private int? _UsingPbxID;
        public int? UsingPbxID
        {
            set { _UsingPbxID = value; }
            get { return _UsingPbxID; }
        }
        private int? _NumberFilterID;
        public int? NumberFilterID
        {
            set { _NumberFilterID = value; }
            get { return _NumberFilterID; }
        }
    }
}
