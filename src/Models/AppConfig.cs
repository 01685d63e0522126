/*
 * Serializable key/value pair with two string properties, each a plain get/set. Both are null
 * until set and nothing checks them.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// AppConfig
    /// </summary>
    [Serializable]
    public class AppConfig
    {
        public AppConfig()
        { }
        private string _ItemKey;
        public string ItemKey
        {
            set { _ItemKey = value; }
            get { return _ItemKey; }
        }
        private string _ItemValue;
        public string ItemValue
        {
            set { _ItemValue = value; }
            get { return _ItemValue; }
        }
    }
}
