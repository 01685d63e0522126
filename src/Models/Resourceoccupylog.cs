/*
 * Holds one snapshot of resource usage and related labels as nullable properties, each backed by
 * its own private field with no logic in getter or setter. The numeric types differ: the CPU
 * values are decimal? and keep fractions, while the memory values are int? and hold only whole
 * numbers. Run times are kept as text rather than TimeSpan or DateTime, so no format is enforced.
 * [Serializable] makes runtime formatters copy it through the private fields.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Resourceoccupylog
    /// </summary>
    [Serializable]
    public class Resourceoccupylog
    {
        /// <summary>
        /// Leaves all fields null, so a caller must set each value it needs.
        /// </summary>
        public Resourceoccupylog()
        { }
        private decimal? _CPUAmount;
        public decimal? CPUAmount
        {
            set { _CPUAmount = value; }
            get { return _CPUAmount; }
        }
        private decimal? _CPUOccupancyRates;
        public decimal? CPUOccupancyRates
        {
            set { _CPUOccupancyRates = value; }
            get { return _CPUOccupancyRates; }
        }
        private int? _MemoryAmount;
        public int? MemoryAmount
        {
            set { _MemoryAmount = value; }
            get { return _MemoryAmount; }
        }
        /// <summary>
        /// Being int?, this cannot hold 12.5, so a fractional rate must be rounded or truncated
        /// before it is assigned, unlike CPUOccupancyRates.
        /// </summary>
        private int? _MemoryOccupancyRates;
        public int? MemoryOccupancyRates
        {
            set { _MemoryOccupancyRates = value; }
            get { return _MemoryOccupancyRates; }
        }
        private string _SoftRunTime;
        public string SoftRunTime
        {
            set { _SoftRunTime = value; }
            get { return _SoftRunTime; }
        }
        private string _SystemRunTime;
        public string SystemRunTime
        {
            set { _SystemRunTime = value; }
            get { return _SystemRunTime; }
        }
        /// <summary>
        /// SendTime is the only DateTime? here, so time comparisons can use it directly rather than
        /// the run time strings.
        /// </summary>
        private DateTime? _SendTime;
        public DateTime? SendTime
        {
            set { _SendTime = value; }
            get { return _SendTime; }
        }
        private string _ExamineUser;
        public string ExamineUser
        {
            set { _ExamineUser = value; }
            get { return _ExamineUser; }
        }
        private string _ExamineContent;
        public string ExamineContent
        {
            set { _ExamineContent = value; }
            get { return _ExamineContent; }
        }
        /// <summary>
        /// UploadState accepts any integer, and the class defines no named states for it.
        /// </summary>
        private int? _UploadState;
        public int? UploadState
        {
            set { _UploadState = value; }
            get { return _UploadState; }
        }
        private string _SubfieldID;
        public string SubfieldID
        {
            set { _SubfieldID = value; }
            get { return _SubfieldID; }
        }
        private string _SubfieldName;
        public string SubfieldName
        {
            set { _SubfieldName = value; }
            get { return _SubfieldName; }
        }
        private string _PBXBrand;
        public string PBXBrand
        {
            set { _PBXBrand = value; }
            get { return _PBXBrand; }
        }
        private string _PBXModel;
        public string PBXModel
        {
            set { _PBXModel = value; }
            get { return _PBXModel; }
        }
        private int? _ResourceOccupyLogID;
        public int? ResourceOccupyLogID
        {
            set { _ResourceOccupyLogID = value; }
            get { return _ResourceOccupyLogID; }
        }
    }
}
