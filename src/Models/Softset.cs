/*
 * Serializable holder for a login name and a byte array; its properties store and return values
 * without checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Softset
    /// </summary>
    [Serializable]
    public class Softset
    {
        public Softset()
        { }
        private string _LoginName;
        public string LoginName
        {
            set { _LoginName = value; }
            get { return _LoginName; }
        }
        private byte[] _LoginPath;
        /// <summary>
        /// Returns the same array reference it was given, so later edits by callers show through.
        /// </summary>
        public byte[] LoginPath
        {
            set { _LoginPath = value; }
            get { return _LoginPath; }
        }
    }
}
