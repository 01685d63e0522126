/*
 * Holds one set of integration switches and company details as nullable properties, each stored in
 * its own private field. The Is... flags are int?, so they accept any integer, or null when unset.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// WeiXinIntegration
    /// </summary>
    [Serializable]
    public class WeiXinIntegration
    {
        public WeiXinIntegration()
        { }
        private int? _IsStart;
        public int? IsStart
        {
            set { _IsStart = value; }
            get { return _IsStart; }
        }
        private int? _IsCallOut;
        public int? IsCallOut
        {
            set { _IsCallOut = value; }
            get { return _IsCallOut; }
        }
        private int? _IsCallIn;
        public int? IsCallIn
        {
            set { _IsCallIn = value; }
            get { return _IsCallIn; }
        }
        private int? _IsMissCall;
        public int? IsMissCall
        {
            set { _IsMissCall = value; }
            get { return _IsMissCall; }
        }
        private string _CompanyName;
        public string CompanyName
        {
            set { _CompanyName = value; }
            get { return _CompanyName; }
        }
        /// <summary>
        /// CompanyID and CompanyName are set separately, and nothing keeps them matching.
        /// </summary>
        private int? _CompanyID;
        public int? CompanyID
        {
            set { _CompanyID = value; }
            get { return _CompanyID; }
        }
        /// <summary>
        /// IsWarning is stored like the other flags and depends on none of them, IsStart included.
        /// </summary>
        private int? _IsWarning;
        public int? IsWarning
        {
            set { _IsWarning = value; }
            get { return _IsWarning; }
        }
    }
}
