/*
 * Serializable data holder for an administrator's account details, rights text and remark. Each
 * property simply stores and returns its private field, with no validation or defaults.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// AdministratorSet
    /// </summary>
    [Serializable]
    public class AdministratorSet
    {
        public AdministratorSet()
        { }
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        private string _AdministratorName;
        public string AdministratorName
        {
            set { _AdministratorName = value; }
            get { return _AdministratorName; }
        }
        private string _ContactInformation;
        public string ContactInformation
        {
            set { _ContactInformation = value; }
            get { return _ContactInformation; }
        }
        private string _PassWord;
        public string PassWord
        {
            set { _PassWord = value; }
            get { return _PassWord; }
        }
        /// <summary>
        /// QueryRight is a string, not a number or flag set, so its format is left to its readers.
        /// </summary>
        private string _QueryRight;
        public string QueryRight
        {
            set { _QueryRight = value; }
            get { return _QueryRight; }
        }
        private string _Remark;
        public string Remark
        {
            set { _Remark = value; }
            get { return _Remark; }
        }
        /// <summary>
        /// OldUserName sits beside UserName, so one object can carry two user names at once.
        /// Nothing here keeps them in step or compares them.
        /// </summary>
        private string _OldUserName;
        public string OldUserName
        {
            set { _OldUserName = value; }
            get { return _OldUserName; }
        }
        /// <summary>
        /// AdministratorID is nullable and stays null until assigned.
        /// </summary>
        private int? _AdministratorID;
        public int? AdministratorID
        {
            set { _AdministratorID = value; }
            get { return _AdministratorID; }
        }
    }
}
