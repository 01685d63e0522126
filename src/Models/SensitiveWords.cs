/*
 * Stores an Id and the text Words as settable properties over private fields; both are null until
 * assigned.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// SensitiveWords
    /// </summary>
    [Serializable]
    public class SensitiveWords
    {
        public SensitiveWords()
        { }
        private int? _Id;
        public int? Id
        {
            set { _Id = value; }
            get { return _Id; }
        }
        private string _Words;
        public string Words
        {
            set { _Words = value; }
            get { return _Words; }
        }
    }
}
