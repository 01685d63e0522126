/*
 * Pairs a name with a nullable id, each property storing into its own field; both start null, and
 * [Serializable] lets formatters copy them.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// SensitiveSet
    /// </summary>
    [Serializable]
    public class SensitiveSet
    {
        public SensitiveSet()
        { }
        private string _SensitiveName;
        public string SensitiveName
        {
            set { _SensitiveName = value; }
            get { return _SensitiveName; }
        }
        private int? _id;
        public int? id
        {
            set { _id = value; }
            get { return _id; }
        }
    }
}
