/*
 * Holds one day's totals as plain properties: counts and durations as int? and charges as
 * decimal?. Each property reads and writes its private field without checks. No member computes
 * anything, so totals, the split of RecordDate into RecordYear and RecordMonth, and the
 * per-category figures stay consistent only if the code that fills the object keeps them so. The
 * Serializable attribute lets field-based serializers capture the private fields, so their names
 * are part of the stored form.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Calldayrecord
    /// </summary>
    [Serializable]
    public class Calldayrecord
    {
        /// <summary>
        /// Every count, duration and charge starts null, not zero. Code summing them must treat
        /// null explicitly, because adding int? values where one is null gives null.
        /// </summary>
        public Calldayrecord()
        { }
        /// <summary>
        /// Each category count is a separate field, and nothing here requires the counts to add up
        /// to TotalCount.
        /// </summary>
        private int? _InternationalCount;
        public int? InternationalCount
        {
            set { _InternationalCount = value; }
            get { return _InternationalCount; }
        }
        private int? _IPCount;
        public int? IPCount
        {
            set { _IPCount = value; }
            get { return _IPCount; }
        }
        /// <summary>
        /// LocalVoiceCount and LocalInternetCount sit beside a separate LocalCount, and nothing
        /// here decides whether LocalCount includes them, so adding them together may count calls
        /// twice.
        /// </summary>
        private int? _LocalVoiceCount;
        public int? LocalVoiceCount
        {
            set { _LocalVoiceCount = value; }
            get { return _LocalVoiceCount; }
        }
        private int? _LocalInternetCount;
        public int? LocalInternetCount
        {
            set { _LocalInternetCount = value; }
            get { return _LocalInternetCount; }
        }
        private int? _OtherCount;
        public int? OtherCount
        {
            set { _OtherCount = value; }
            get { return _OtherCount; }
        }
        private int? _InsideCount;
        public int? InsideCount
        {
            set { _InsideCount = value; }
            get { return _InsideCount; }
        }
        /// <summary>
        /// TotalCount is stored, not derived. With LocalCount 3 and InternalCount null, LocalCount
        /// + InternalCount gives null in C#, so a caller building the total must substitute zero
        /// for missing parts (for example with ?? 0) to get 3.
        /// </summary>
        private int? _TotalCount;
        public int? TotalCount
        {
            set { _TotalCount = value; }
            get { return _TotalCount; }
        }
        /// <summary>
        /// Durations are int? in whatever unit the caller uses. The class neither converts nor
        /// validates them, so negative values are accepted.
        /// </summary>
        private int? _LocalDuration;
        public int? LocalDuration
        {
            set { _LocalDuration = value; }
            get { return _LocalDuration; }
        }
        private int? _InternalDuration;
        public int? InternalDuration
        {
            set { _InternalDuration = value; }
            get { return _InternalDuration; }
        }
        /// <summary>
        /// HMTDuration, HMTCount and HMTCharge form one category like the others, but they are
        /// declared far apart, so check the whole class when changing a category.
        /// </summary>
        private int? _HMTDuration;
        public int? HMTDuration
        {
            set { _HMTDuration = value; }
            get { return _HMTDuration; }
        }
        private int? _DepartmentID;
        public int? DepartmentID
        {
            set { _DepartmentID = value; }
            get { return _DepartmentID; }
        }
        private int? _InternationalDuration;
        public int? InternationalDuration
        {
            set { _InternationalDuration = value; }
            get { return _InternationalDuration; }
        }
        private int? _IPDuration;
        public int? IPDuration
        {
            set { _IPDuration = value; }
            get { return _IPDuration; }
        }
        private int? _LocalVoiceDuration;
        public int? LocalVoiceDuration
        {
            set { _LocalVoiceDuration = value; }
            get { return _LocalVoiceDuration; }
        }
        private int? _LocalInternetDuration;
        public int? LocalInternetDuration
        {
            set { _LocalInternetDuration = value; }
            get { return _LocalInternetDuration; }
        }
        private int? _OtherDuration;
        public int? OtherDuration
        {
            set { _OtherDuration = value; }
            get { return _OtherDuration; }
        }
        private int? _InsideDuration;
        public int? InsideDuration
        {
            set { _InsideDuration = value; }
            get { return _InsideDuration; }
        }
        /// <summary>
        /// TotalDuration is independent of the per-category durations, so updating one of those
        /// leaves it unchanged.
        /// </summary>
        private int? _TotalDuration;
        public int? TotalDuration
        {
            set { _TotalDuration = value; }
            get { return _TotalDuration; }
        }
        /// <summary>
        /// Charges use decimal? so currency adds without binary rounding. A null charge is distinct
        /// from 0.00.
        /// </summary>
        private decimal? _LocalCharge;
        public decimal? LocalCharge
        {
            set { _LocalCharge = value; }
            get { return _LocalCharge; }
        }
        private decimal? _InternalCharge;
        public decimal? InternalCharge
        {
            set { _InternalCharge = value; }
            get { return _InternalCharge; }
        }
        private decimal? _HMTCharge;
        public decimal? HMTCharge
        {
            set { _HMTCharge = value; }
            get { return _HMTCharge; }
        }
        /// <summary>
        /// EmployeeID and DepartmentID are both nullable, so a day total may be tied to neither,
        /// one or both.
        /// </summary>
        private int? _EmployeeID;
        public int? EmployeeID
        {
            set { _EmployeeID = value; }
            get { return _EmployeeID; }
        }
        private decimal? _InternationalCharge;
        public decimal? InternationalCharge
        {
            set { _InternationalCharge = value; }
            get { return _InternationalCharge; }
        }
        private decimal? _IPCharge;
        public decimal? IPCharge
        {
            set { _IPCharge = value; }
            get { return _IPCharge; }
        }
        private decimal? _LocalVoiceCharge;
        public decimal? LocalVoiceCharge
        {
            set { _LocalVoiceCharge = value; }
            get { return _LocalVoiceCharge; }
        }
        private decimal? _LocalInternetCharge;
        public decimal? LocalInternetCharge
        {
            set { _LocalInternetCharge = value; }
            get { return _LocalInternetCharge; }
        }
        private decimal? _OtherCharge;
        public decimal? OtherCharge
        {
            set { _OtherCharge = value; }
            get { return _OtherCharge; }
        }
        private decimal? _InsideCharge;
        public decimal? InsideCharge
        {
            set { _InsideCharge = value; }
            get { return _InsideCharge; }
        }
        /// <summary>
        /// TotalCharge is not recalculated when a category charge changes, so whoever sets the
        /// category charges must set it too.
        /// </summary>
        private decimal? _TotalCharge;
        public decimal? TotalCharge
        {
            set { _TotalCharge = value; }
            get { return _TotalCharge; }
        }
        /// <summary>
        /// RecordDate, RecordYear and RecordMonth are three independent fields. Setting RecordDate
        /// leaves the other two untouched, and RecordMonth accepts any integer, including values
        /// outside 1 to 12.
        /// </summary>
        private DateTime? _RecordDate;
        public DateTime? RecordDate
        {
            set { _RecordDate = value; }
            get { return _RecordDate; }
        }
        private int? _RecordYear;
        public int? RecordYear
        {
            set { _RecordYear = value; }
            get { return _RecordYear; }
        }
        private int? _RecordMonth;
        public int? RecordMonth
        {
            set { _RecordMonth = value; }
            get { return _RecordMonth; }
        }
        /// <summary>
        /// ExtensionNum is a string, so leading zeros survive; as an integer, 0123 would become
        /// 123.
        /// </summary>
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        /// <summary>
        /// One through TwentyFour are twenty-four separate int? properties, interleaved with other
        /// fields. With no array or indexer, code that walks them must name each property in turn.
        /// </summary>
        private int? _One;
        public int? One
        {
            set { _One = value; }
            get { return _One; }
        }
        private int? _Two;
        public int? Two
        {
            set { _Two = value; }
            get { return _Two; }
        }
        private int? _Three;
        public int? Three
        {
            set { _Three = value; }
            get { return _Three; }
        }
        private int? _Four;
        public int? Four
        {
            set { _Four = value; }
            get { return _Four; }
        }
        private int? _Five;
        public int? Five
        {
            set { _Five = value; }
            get { return _Five; }
        }
        private int? _Six;
        public int? Six
        {
            set { _Six = value; }
            get { return _Six; }
        }
        private int? _Seven;
        public int? Seven
        {
            set { _Seven = value; }
            get { return _Seven; }
        }
        private int? _Eight;
        public int? Eight
        {
            set { _Eight = value; }
            get { return _Eight; }
        }
        private int? _Nine;
        public int? Nine
        {
            set { _Nine = value; }
            get { return _Nine; }
        }
        private int? _Ten;
        public int? Ten
        {
            set { _Ten = value; }
            get { return _Ten; }
        }
        /// <summary>
        /// EmployeeName and DepartmentName are text copies, and nothing in this class links them to
        /// EmployeeID or DepartmentID or keeps them in step.
        /// </summary>
        private string _EmployeeName;
        public string EmployeeName
        {
            set { _EmployeeName = value; }
            get { return _EmployeeName; }
        }
        private int? _Eleven;
        public int? Eleven
        {
            set { _Eleven = value; }
            get { return _Eleven; }
        }
        private int? _Twelve;
        public int? Twelve
        {
            set { _Twelve = value; }
            get { return _Twelve; }
        }
        private int? _Thirteen;
        public int? Thirteen
        {
            set { _Thirteen = value; }
            get { return _Thirteen; }
        }
        private int? _Fourteen;
        public int? Fourteen
        {
            set { _Fourteen = value; }
            get { return _Fourteen; }
        }
        private int? _Fifteen;
        public int? Fifteen
        {
            set { _Fifteen = value; }
            get { return _Fifteen; }
        }
        private int? _Sixteen;
        public int? Sixteen
        {
            set { _Sixteen = value; }
            get { return _Sixteen; }
        }
        private int? _Seventeen;
        public int? Seventeen
        {
            set { _Seventeen = value; }
            get { return _Seventeen; }
        }
        private int? _Eighteen;
        public int? Eighteen
        {
            set { _Eighteen = value; }
            get { return _Eighteen; }
        }
        private int? _Nineteen;
        public int? Nineteen
        {
            set { _Nineteen = value; }
            get { return _Nineteen; }
        }
        private int? _Twenty;
        public int? Twenty
        {
            set { _Twenty = value; }
            get { return _Twenty; }
        }
        private string _DepartmentName;
        public string DepartmentName
        {
            set { _DepartmentName = value; }
            get { return _DepartmentName; }
        }
        private int? _TwentyOne;
        public int? TwentyOne
        {
            set { _TwentyOne = value; }
            get { return _TwentyOne; }
        }
        private int? _TwentyTwo;
        public int? TwentyTwo
        {
            set { _TwentyTwo = value; }
            get { return _TwentyTwo; }
        }
        private int? _TwentyThree;
        public int? TwentyThree
        {
            set { _TwentyThree = value; }
            get { return _TwentyThree; }
        }
        private int? _TwentyFour;
        public int? TwentyFour
        {
            set { _TwentyFour = value; }
            get { return _TwentyFour; }
        }
        /// <summary>
        /// LocalCount, InternalCount and HMTCount are declared here, away from their matching
        /// durations and charges. Declaration order does not group a category, so a new category
        /// needs fields added in all three kinds.
        /// </summary>
        private int? _LocalCount;
        public int? LocalCount
        {
            set { _LocalCount = value; }
            get { return _LocalCount; }
        }
        private int? _InternalCount;
        public int? InternalCount
        {
            set { _InternalCount = value; }
            get { return _InternalCount; }
        }
        private int? _HMTCount;
        public int? HMTCount
        {
            set { _HMTCount = value; }
            get { return _HMTCount; }
        }
        /// <summary>
        /// The 400800 group follows the same pattern as the other categories: a duration as int?, a
        /// charge as decimal? and a count as int?.
        /// </summary>
        private int? _Duration400800;
        public int? Duration400800
        {
            set { _Duration400800 = value; }
            get { return _Duration400800; }
        }
        private decimal? _Charge400800;
        public decimal? Charge400800
        {
            set { _Charge400800 = value; }
            get { return _Charge400800; }
        }
        private int? _Count400800;
        public int? Count400800
        {
            set { _Count400800 = value; }
            get { return _Count400800; }
        }
        /// <summary>
        /// UploadState takes any integer, and this class sets no limit on it.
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
        private string _CarryPassword;
        public string CarryPassword
        {
            set { _CarryPassword = value; }
            get { return _CarryPassword; }
        }
        /// <summary>
        /// CallDirection is a string here, matching CallRecord but not the int? used by
        /// Callnumdayrecord.
        /// </summary>
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        /// <summary>
        /// The record's own ID is null on a new instance and must be assigned before code can rely
        /// on it.
        /// </summary>
        private int? _CallDayRecordID;
        public int? CallDayRecordID
        {
            set { _CallDayRecordID = value; }
            get { return _CallDayRecordID; }
        }
    }
}
