/*
 * Serializable data holder for server connection settings (address, port and login) plus a proxy
 * with its own address, port and login. Every property is a plain get/set with no checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billsendset
    /// </summary>
    [Serializable]
    public class Billsendset
    {
        public Billsendset()
        { }
        private string _ServerAddress;
        public string ServerAddress
        {
            set { _ServerAddress = value; }
            get { return _ServerAddress; }
        }
        /// <summary>
        /// Port and ProxyPort are nullable ints with no range check, so null or values outside 0 to
        /// 65535 can be stored.
        /// </summary>
        private int? _Port;
        public int? Port
        {
            set { _Port = value; }
            get { return _Port; }
        }
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        private string _PassWord;
        public string PassWord
        {
            set { _PassWord = value; }
            get { return _PassWord; }
        }
        /// <summary>
        /// IsProxy is a nullable int, and the proxy fields below are stored independently of its
        /// value.
        /// </summary>
        private int? _IsProxy;
        public int? IsProxy
        {
            set { _IsProxy = value; }
            get { return _IsProxy; }
        }
        /// <summary>
        /// ProxyType is a nullable int with no enum here, so its values are defined by the code
        /// that reads it.
        /// </summary>
        private int? _ProxyType;
        public int? ProxyType
        {
            set { _ProxyType = value; }
            get { return _ProxyType; }
        }
        private string _ProxyServerAddress;
        public string ProxyServerAddress
        {
            set { _ProxyServerAddress = value; }
            get { return _ProxyServerAddress; }
        }
        private int? _ProxyPort;
        public int? ProxyPort
        {
            set { _ProxyPort = value; }
            get { return _ProxyPort; }
        }
        private string _ProxyName;
        public string ProxyName
        {
            set { _ProxyName = value; }
            get { return _ProxyName; }
        }
        private string _ProxyPassWord;
        public string ProxyPassWord
        {
            set { _ProxyPassWord = value; }
            get { return _ProxyPassWord; }
        }
    }
}
