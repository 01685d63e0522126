/*
 * Serializable data holder linking a UserName to a SubfieldID, with AdministratorRightID as its
 * own identifier. Every property is a plain unchecked get/set.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// AdministratorRight
    /// </summary>
    [Serializable]
    public class AdministratorRight
    {
        public AdministratorRight()
        { }
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        /// <summary>
        /// SubfieldID is a nullable int here but a string on Areadayrecord and CallInOutRecord.
        /// </summary>
        private int? _SubfieldID;
        public int? SubfieldID
        {
            set { _SubfieldID = value; }
            get { return _SubfieldID; }
        }
        private int? _AdministratorRightID;
        public int? AdministratorRightID
        {
            set { _AdministratorRightID = value; }
            get { return _AdministratorRightID; }
        }
    }
}
