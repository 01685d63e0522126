/*
 * Pairs a nullable integer ID with a LocalEntryPoint string in a serializable object. Both
 * properties are plain pass-throughs to their fields and start as null.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// OrkTape
    /// </summary>
    [Serializable]
    public class OrkTape
    {
        public OrkTape()
        { }
        private int? _ID;
        public int? ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        private string _LocalEntryPoint;
        public string LocalEntryPoint
        {
            set { _LocalEntryPoint = value; }
            get { return _LocalEntryPoint; }
        }
    }
}
