/*
 * A serializable pair of matching and replacement text with a nullable id; it stores the pair only
 * and performs no matching or replacing itself.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// HotWordsSet
    /// </summary>
    [Serializable]
    public class HotWordsSet
    {
        public HotWordsSet()
        { }
        private string _HWMatchingName;
        public string HWMatchingName
        {
            set { _HWMatchingName = value; }
            get { return _HWMatchingName; }
        }
        private string _HWReplaceName;
        public string HWReplaceName
        {
            set { _HWReplaceName = value; }
            get { return _HWReplaceName; }
        }
        /// <summary>
        /// Lower-case name, unlike the other ids in these models.
        /// </summary>
        private int? _id;
        public int? id
        {
            set { _id = value; }
            get { return _id; }
        }
    }
}
