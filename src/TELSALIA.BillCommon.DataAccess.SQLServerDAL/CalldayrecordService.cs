/*
 * Reads and writes the m_calldayrecord table on SQL Server. It inserts, updates, deletes and loads
 * single rows as Calldayrecord models, and builds many aggregate report queries that come back as
 * DataTables. Every method builds its SQL in a StringBuilder and runs it against the connection
 * string held in CnString, so that value must be set through the constructor or the property
 * before any call. Model values and lookup ids are bound as SqlParameters. The filters, grouping
 * keys, field names and orderings passed in as strings are spliced into the SQL text as given, so
 * callers must pass complete SQL fragments. Writes signal failure with a nonzero return and copy
 * the message of SqlExecuter.LastException into an out string.
 */
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    using Database;
    using TELSALIA.BillCommon.BusinessLogic.Common;
    using TELSALIA.BillCommon.DataAccess.IDAL;
    using TELSALIA.BillCommon.Models.CustomModel;
    using TELSALIA.BillCommon.Models.DataModel;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;

    /// <summary>
    /// Implements ICalldayrecordService. It keeps no state besides the connection string. Each
    /// method builds a fresh SQL string and hands it, with CnString, to the Database helpers
    /// SqlExecuter, SqlDatabase or SqlRecordset.
    /// </summary>
    public class CalldayrecordService : ICalldayrecordService
    {
        /// <summary>
        /// Backing store for CnString. It stays null after the parameterless constructor until the
        /// property is assigned. Every query method reads it through CnString at call time, so
        /// reassigning it sends all later calls to another database.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// Leaves the connection string unset. A caller using this constructor must assign CnString
        /// before calling any method, because each method passes CnString straight to the Database
        /// helpers.
        /// </summary>
        public CalldayrecordService()
        {
        }

        /// <summary>
        /// Stores the connection string used by every later call. The value is kept as given;
        /// nothing here checks it or opens a connection.
        /// </summary>
        public CalldayrecordService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// Inserts one row built from model and returns the executor's result code. Zero is treated
        /// as success and any other value as failure; on failure strReturn receives the message of
        /// SqlExecuter.LastException. CallDayRecordID is not among the inserted columns.
        /// </summary>
        public int Add(Calldayrecord model, out string strReturn)
        {
            // strReturn is an out parameter, so it must be assigned on every path. It starts empty
            // and changes only when the result is nonzero.
            strReturn = string.Empty;
            StringBuilder builder = new StringBuilder();
            builder.Append("insert into m_calldayrecord(");
            // Four places must stay in the same order: this column list, the placeholder list
            // below, the SqlParameter array and the index assignments. parameters[i].Value is set
            // by position, so adding or moving one column means editing all four in step.
            builder.Append("InternationalCount,IPCount,LocalVoiceCount,LocalInternetCount,OtherCount,InsideCount,TotalCount,LocalDuration,InternalDuration,HMTDuration,DepartmentID,InternationalDuration,IPDuration,LocalVoiceDuration,LocalInternetDuration,OtherDuration,InsideDuration,TotalDuration,LocalCharge,InternalCharge,HMTCharge,EmployeeID,InternationalCharge,IPCharge,LocalVoiceCharge,LocalInternetCharge,OtherCharge,InsideCharge,TotalCharge,RecordDate,RecordYear,RecordMonth,ExtensionNum,One,Two,Three,Four,Five,Six,Seven,Eight,Nine,Ten,EmployeeName,Eleven,Twelve,Thirteen,Fourteen,Fifteen,Sixteen,Seventeen,Eighteen,Nineteen,Twenty,DepartmentName,TwentyOne,TwentyTwo,TwentyThree,TwentyFour,LocalCount,InternalCount,HMTCount,Duration400800,Charge400800,Count400800,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CarryPassword,CallDirection");
            builder.Append(") values (");
            // Placeholder names match the SqlParameter names one to one. SQL Server binds
            // parameters by name, but the index-based assignments further down rely on the array
            // order matching this list.
            builder.Append("@InternationalCount,@IPCount,@LocalVoiceCount,@LocalInternetCount,@OtherCount,@InsideCount,@TotalCount,@LocalDuration,@InternalDuration,@HMTDuration,@DepartmentID,@InternationalDuration,@IPDuration,@LocalVoiceDuration,@LocalInternetDuration,@OtherDuration,@InsideDuration,@TotalDuration,@LocalCharge,@InternalCharge,@HMTCharge,@EmployeeID,@InternationalCharge,@IPCharge,@LocalVoiceCharge,@LocalInternetCharge,@OtherCharge,@InsideCharge,@TotalCharge,@RecordDate,@RecordYear,@RecordMonth,@ExtensionNum,@One,@Two,@Three,@Four,@Five,@Six,@Seven,@Eight,@Nine,@Ten,@EmployeeName,@Eleven,@Twelve,@Thirteen,@Fourteen,@Fifteen,@Sixteen,@Seventeen,@Eighteen,@Nineteen,@Twenty,@DepartmentName,@TwentyOne,@TwentyTwo,@TwentyThree,@TwentyFour,@LocalCount,@InternalCount,@HMTCount,@Duration400800,@Charge400800,@Count400800,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel,@CarryPassword,@CallDirection");
            builder.Append(") ");
            // Seventy-two parameters, indexes 0 to 71. Counts, durations, ids, RecordYear,
            // RecordMonth, UploadState and the numbered columns One to TwentyFour are Int, and the
            // charge columns are Decimal. RecordDate is DateTime, while names, extension,
            // subfield, PBX values, CarryPassword and CallDirection are VarChar of size 50.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@InternationalCount", SqlDbType.Int, 11), new SqlParameter("@IPCount", SqlDbType.Int, 11), new SqlParameter("@LocalVoiceCount", SqlDbType.Int, 11), new SqlParameter("@LocalInternetCount", SqlDbType.Int, 11), new SqlParameter("@OtherCount", SqlDbType.Int, 11), new SqlParameter("@InsideCount", SqlDbType.Int, 11), new SqlParameter("@TotalCount", SqlDbType.Int, 11), new SqlParameter("@LocalDuration", SqlDbType.Int, 11), new SqlParameter("@InternalDuration", SqlDbType.Int, 11), new SqlParameter("@HMTDuration", SqlDbType.Int, 11), new SqlParameter("@DepartmentID", SqlDbType.Int, 11), new SqlParameter("@InternationalDuration", SqlDbType.Int, 11), new SqlParameter("@IPDuration", SqlDbType.Int, 11), new SqlParameter("@LocalVoiceDuration", SqlDbType.Int, 11), new SqlParameter("@LocalInternetDuration", SqlDbType.Int, 11), new SqlParameter("@OtherDuration", SqlDbType.Int, 11), new SqlParameter("@InsideDuration", SqlDbType.Int, 11), new SqlParameter("@TotalDuration", SqlDbType.Int, 11), new SqlParameter("@LocalCharge", SqlDbType.Decimal, 9), new SqlParameter("@InternalCharge", SqlDbType.Decimal, 9), new SqlParameter("@HMTCharge", SqlDbType.Decimal, 9), new SqlParameter("@EmployeeID", SqlDbType.Int, 11),
                new SqlParameter("@InternationalCharge", SqlDbType.Decimal, 9), new SqlParameter("@IPCharge", SqlDbType.Decimal, 9), new SqlParameter("@LocalVoiceCharge", SqlDbType.Decimal, 9), new SqlParameter("@LocalInternetCharge", SqlDbType.Decimal, 9), new SqlParameter("@OtherCharge", SqlDbType.Decimal, 9), new SqlParameter("@InsideCharge", SqlDbType.Decimal, 9), new SqlParameter("@TotalCharge", SqlDbType.Decimal, 9), new SqlParameter("@RecordDate", SqlDbType.DateTime), new SqlParameter("@RecordYear", SqlDbType.Int, 11), new SqlParameter("@RecordMonth", SqlDbType.Int, 11), new SqlParameter("@ExtensionNum", SqlDbType.VarChar, 50), new SqlParameter("@One", SqlDbType.Int, 11), new SqlParameter("@Two", SqlDbType.Int, 11), new SqlParameter("@Three", SqlDbType.Int, 11), new SqlParameter("@Four", SqlDbType.Int, 11), new SqlParameter("@Five", SqlDbType.Int, 11), 
                new SqlParameter("@Six", SqlDbType.Int, 11), new SqlParameter("@Seven", SqlDbType.Int, 11), new SqlParameter("@Eight", SqlDbType.Int, 11), new SqlParameter("@Nine", SqlDbType.Int, 11), new SqlParameter("@Ten", SqlDbType.Int, 11), new SqlParameter("@EmployeeName", SqlDbType.VarChar, 50), new SqlParameter("@Eleven", SqlDbType.Int, 11), new SqlParameter("@Twelve", SqlDbType.Int, 11), new SqlParameter("@Thirteen", SqlDbType.Int, 11), new SqlParameter("@Fourteen", SqlDbType.Int, 11), new SqlParameter("@Fifteen", SqlDbType.Int, 11), new SqlParameter("@Sixteen", SqlDbType.Int, 11), new SqlParameter("@Seventeen", SqlDbType.Int, 11), new SqlParameter("@Eighteen", SqlDbType.Int, 11), new SqlParameter("@Nineteen", SqlDbType.Int, 11), new SqlParameter("@Twenty", SqlDbType.Int, 11), new SqlParameter("@DepartmentName", SqlDbType.VarChar, 50), 
                new SqlParameter("@TwentyOne", SqlDbType.Int, 11), new SqlParameter("@TwentyTwo", SqlDbType.Int, 11), new SqlParameter("@TwentyThree", SqlDbType.Int, 11), new SqlParameter("@TwentyFour", SqlDbType.Int, 11), new SqlParameter("@LocalCount", SqlDbType.Int, 11), new SqlParameter("@InternalCount", SqlDbType.Int, 11), new SqlParameter("@HMTCount", SqlDbType.Int, 11), new SqlParameter("@Duration400800", SqlDbType.Int, 11), new SqlParameter("@Charge400800", SqlDbType.Decimal, 9), new SqlParameter("@Count400800", SqlDbType.Int, 11), new SqlParameter("@UploadState", SqlDbType.Int, 11), new SqlParameter("@SubfieldID", SqlDbType.VarChar, 50), new SqlParameter("@SubfieldName", SqlDbType.VarChar, 50), new SqlParameter("@PBXBrand", SqlDbType.VarChar, 50), new SqlParameter("@PBXModel", SqlDbType.VarChar, 50), new SqlParameter("@CarryPassword", SqlDbType.VarChar, 50), 
                new SqlParameter("@CallDirection", SqlDbType.VarChar, 50)
             };
            // Every value passes through CommValidate.ConvertEmptyOrNull before binding, so ints,
            // decimals, the DateTime and the strings all get the same conversion. Index 0 is
            // InternationalCount only because it comes first in the column list.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCount);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.IPCount);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCount);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCount);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.OtherCount);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.InsideCount);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.TotalCount);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.LocalDuration);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.InternalDuration);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.HMTDuration);
            // DepartmentID sits at index 10 and EmployeeID at 21 because the order follows the
            // column list, not any grouping by meaning. Keep that in mind when locating a field by
            // its index.
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.InternationalDuration);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.IPDuration);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceDuration);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetDuration);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.OtherDuration);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.InsideDuration);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.TotalDuration);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.LocalCharge);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.InternalCharge);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.HMTCharge);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeID);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCharge);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.IPCharge);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCharge);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCharge);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.OtherCharge);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.InsideCharge);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.TotalCharge);
            // RecordDate is stored next to separate RecordYear and RecordMonth values. The model
            // supplies all three, and nothing here derives year or month from the date, so the
            // caller must keep them consistent. The monthly pivot reports read RecordMonth, not
            // RecordDate.
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
            parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.RecordYear);
            parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.RecordMonth);
            parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            // One through TwentyFour fill indexes 33 to 58. EmployeeName sits between them at 43
            // and DepartmentName at 54, following the column list rather than numeric order.
            parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.One);
            parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.Two);
            parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.Three);
            parameters[36].Value = CommValidate.ConvertEmptyOrNull(model.Four);
            parameters[37].Value = CommValidate.ConvertEmptyOrNull(model.Five);
            parameters[38].Value = CommValidate.ConvertEmptyOrNull(model.Six);
            parameters[39].Value = CommValidate.ConvertEmptyOrNull(model.Seven);
            parameters[40].Value = CommValidate.ConvertEmptyOrNull(model.Eight);
            parameters[41].Value = CommValidate.ConvertEmptyOrNull(model.Nine);
            parameters[42].Value = CommValidate.ConvertEmptyOrNull(model.Ten);
            parameters[43].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[44].Value = CommValidate.ConvertEmptyOrNull(model.Eleven);
            parameters[45].Value = CommValidate.ConvertEmptyOrNull(model.Twelve);
            parameters[46].Value = CommValidate.ConvertEmptyOrNull(model.Thirteen);
            parameters[47].Value = CommValidate.ConvertEmptyOrNull(model.Fourteen);
            parameters[48].Value = CommValidate.ConvertEmptyOrNull(model.Fifteen);
            parameters[49].Value = CommValidate.ConvertEmptyOrNull(model.Sixteen);
            parameters[50].Value = CommValidate.ConvertEmptyOrNull(model.Seventeen);
            parameters[51].Value = CommValidate.ConvertEmptyOrNull(model.Eighteen);
            parameters[52].Value = CommValidate.ConvertEmptyOrNull(model.Nineteen);
            parameters[53].Value = CommValidate.ConvertEmptyOrNull(model.Twenty);
            parameters[54].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[55].Value = CommValidate.ConvertEmptyOrNull(model.TwentyOne);
            parameters[56].Value = CommValidate.ConvertEmptyOrNull(model.TwentyTwo);
            parameters[57].Value = CommValidate.ConvertEmptyOrNull(model.TwentyThree);
            parameters[58].Value = CommValidate.ConvertEmptyOrNull(model.TwentyFour);
            parameters[59].Value = CommValidate.ConvertEmptyOrNull(model.LocalCount);
            parameters[60].Value = CommValidate.ConvertEmptyOrNull(model.InternalCount);
            parameters[61].Value = CommValidate.ConvertEmptyOrNull(model.HMTCount);
            parameters[62].Value = CommValidate.ConvertEmptyOrNull(model.Duration400800);
            // Charge400800 is the only Decimal of the three 400800 columns; its duration and count
            // neighbours are Int.
            parameters[63].Value = CommValidate.ConvertEmptyOrNull(model.Charge400800);
            parameters[64].Value = CommValidate.ConvertEmptyOrNull(model.Count400800);
            // UploadState, the subfield values, the PBX values and CarryPassword fill the tail of
            // the array. PBXBrand and PBXModel can later be overwritten by Update_Monthly and are
            // read back as MonthlyRent in the _Monthly reports.
            parameters[65].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[66].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[67].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[68].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[69].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[70].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            // CallDirection is the last value, at index 71. It is written only here: Update's SET
            // list stops at CarryPassword, and neither GetModel selects it.
            parameters[71].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            // Runs the insert with the bound parameters. The returned int is the only success
            // signal this method checks.
            int num = Database.SqlExecuter.ExecuteSQL(this.CnString, builder.ToString(), parameters);
            // A nonzero result is the failure signal. The error text is read from
            // SqlExecuter.LastException right after the call that produced the result.
            if (num != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            // The raw code is returned so callers can compare it with zero themselves; strReturn
            // only explains a nonzero value.
            return num;
        }

        /// <summary>
        /// Deletes the rows matching condition, a raw SQL predicate placed after WHERE. The result
        /// code and strReturn follow the same rule as Add: nonzero means failure, and strReturn
        /// then holds SqlExecuter.LastException.Message.
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder builder = new StringBuilder();
            builder.Append("delete from m_calldayrecord ");
            // An empty or all-blank condition skips the WHERE clause, so the statement deletes
            // every row in m_calldayrecord. A null condition throws NullReferenceException at Trim
            // before anything runs.
            if (condition.Trim() != "")
            {
                // The condition is used as given, untrimmed, so it must be a complete predicate
                // over m_calldayrecord columns. For example, "DepartmentID=5" produces "delete
                // from m_calldayrecord  where DepartmentID=5".
                builder.Append(" where " + condition);
            }
            // No parameter array is passed because the whole filter is already part of the SQL
            // text.
            int num = Database.SqlExecuter.ExecuteSQL(this.CnString, builder.ToString());
            if (num != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return num;
        }

        /// <summary>
        /// Reports whether a row with the given CallDayRecordID exists by counting matches. The id
        /// is bound as a parameter rather than written into the SQL text.
        /// </summary>
        public bool Exists(int CallDayRecordID)
        {
            StringBuilder builder = new StringBuilder();
            // count(CallDayRecordID) counts only non-null ids, so the query yields 0 when nothing
            // matches rather than an empty result.
            builder.Append("select count(CallDayRecordID) from m_calldayrecord");
            builder.Append(" where ");
            builder.Append(" CallDayRecordID = @CallDayRecordID  ");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CallDayRecordID", SqlDbType.Int) };
            parameters[0].Value = CallDayRecordID;
            // The scalar comes back as an object whose type depends on the helper, so the test
            // below compares its string form instead of casting it.
            object obj = Database.SqlExecuter.ExecuteScalar(this.CnString, builder.ToString(), parameters);
            // Returns true only when a value came back and its text is not "0". A count of 1 gives
            // "1" and true; a count of 0 gives false; a null return from the helper also gives
            // false.
            return ((obj != null) && (obj.ToString() != "0"));
        }

        /// <summary>
        /// Ranks rows grouped by a caller-chosen key. strID appears both in the select list and
        /// after GROUP BY, so it must be one expression valid in both places, such as a column
        /// name. orderby is appended raw after GROUP BY and must include its own ORDER BY keyword;
        /// the default empty string leaves row order to the server.
        /// </summary>
        public DataTable GetCallChargeRanking(string condition, string strID, string orderby = "")
        {
            StringBuilder builder = new StringBuilder();
            // RowNum is a one-space literal in every row. The other descriptive columns are not
            // grouped, so they use max(): when a group holds mixed values, such as two
            // EmployeeName values under one key, the largest by collation order is shown.
            builder.AppendFormat("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,{0},max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName", strID);
            // The ranking totals sum the stored per-row TotalCharge, TotalCount and TotalDuration
            // columns; they are not rebuilt from the per-type columns.
            builder.Append(",sum(TotalCharge) as TotalCharge ,sum(TotalCount) as TotalCount");
            builder.Append(",sum(TotalDuration) as TotalDuration");
            builder.Append(" from m_calldayrecord");
            // A blank condition means no filter; a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            // Example: strID "EmployeeID" with orderby "ORDER BY TotalCharge DESC" ends the query
            // with " GROUP BY EmployeeID ORDER BY TotalCharge DESC". The trailing space after the
            // key keeps the two fragments apart.
            builder.AppendFormat(" GROUP BY {0} ", strID);
            builder.Append(orderby);
            SqlRecordset recordset = new SqlRecordset();
            // SqlRecordset.Open runs the query against CnString, and the recordset's DataTable is
            // returned as the result.
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Same grouping, ordering and filtering as GetCallChargeRanking, with three extra columns,
        /// Email, CallNumber and CarryPassword, added to the result.
        /// </summary>
        public DataTable GetCallChargeRanking_New(string condition, string strID, string orderby = "")
        {
            StringBuilder builder = new StringBuilder();
            // The three added columns are the literal '' in every row, so they come back as string
            // columns; the query fills none of them from the table.
            builder.AppendFormat("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,{0},max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword", strID);
            builder.Append(",sum(TotalCharge) as TotalCharge ,sum(TotalCount) as TotalCount");
            builder.Append(",sum(TotalDuration) as TotalDuration");
            builder.Append(" from m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.AppendFormat(" GROUP BY {0} ", strID);
            builder.Append(orderby);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Loads one row by its id into a new Calldayrecord, or returns null when no row matches.
        /// The id is bound as a parameter, and only the first row read is used.
        /// </summary>
        public Calldayrecord GetModel(int CallDayRecordID)
        {
            StringBuilder builder = new StringBuilder();
            // Seventy-one columns are selected. CarryPassword and CallDirection are not among
            // them, so on the returned model those two properties keep whatever value a new
            // Calldayrecord starts with.
            builder.Append("select CallDayRecordID, InternationalCount, IPCount, LocalVoiceCount, LocalInternetCount, OtherCount, InsideCount, TotalCount, LocalDuration, InternalDuration, HMTDuration, DepartmentID, InternationalDuration, IPDuration, LocalVoiceDuration, LocalInternetDuration, OtherDuration, InsideDuration, TotalDuration, LocalCharge, InternalCharge, HMTCharge, EmployeeID, InternationalCharge, IPCharge, LocalVoiceCharge, LocalInternetCharge, OtherCharge, InsideCharge, TotalCharge, RecordDate, RecordYear, RecordMonth, ExtensionNum, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten, EmployeeName, Eleven, Twelve, Thirteen, Fourteen, Fifteen, Sixteen, Seventeen, Eighteen, Nineteen, Twenty, DepartmentName, TwentyOne, TwentyTwo, TwentyThree, TwentyFour, LocalCount, InternalCount, HMTCount ,Duration400800 ,Charge400800 ,Count400800,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            builder.Append("  from m_calldayrecord ");
            builder.Append(" where CallDayRecordID=@CallDayRecordID");
            SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@CallDayRecordID", SqlDbType.Int) };
            parameters[0].Value = CallDayRecordID;
            // The model is created before reading so each field below can fall back to its initial
            // value when the column is NULL.
            Calldayrecord record = new Calldayrecord();
            // This method owns the reader and closes it on both the no-row path and the normal
            // path below.
            SqlDataReader dataReader = Database.SqlDatabase.GetDataReader(builder.ToString(), this.CnString, parameters);
            // Read moves to the first row; false means no match. The reader is closed before
            // returning null, so the caller has nothing to dispose.
            if (!dataReader.Read())
            {
                dataReader.Close();
                return null;
            }
            // Every field uses one pattern: the column value is turned into text, and non-empty
            // text is parsed into the property type. NULL comes back as DBNull, whose ToString()
            // is an empty string, so it leaves the property unchanged. Example: an int column
            // holding 42 becomes "42" and int.Parse gives 42; a NULL keeps the model's initial
            // value.
            record.CallDayRecordID = ((dataReader["CallDayRecordID"] != null) && (dataReader["CallDayRecordID"].ToString() != "")) ? int.Parse(dataReader["CallDayRecordID"].ToString()) : record.CallDayRecordID;
            record.InternationalCount = ((dataReader["InternationalCount"] != null) && (dataReader["InternationalCount"].ToString() != "")) ? int.Parse(dataReader["InternationalCount"].ToString()) : record.InternationalCount;
            record.IPCount = ((dataReader["IPCount"] != null) && (dataReader["IPCount"].ToString() != "")) ? int.Parse(dataReader["IPCount"].ToString()) : record.IPCount;
            record.LocalVoiceCount = ((dataReader["LocalVoiceCount"] != null) && (dataReader["LocalVoiceCount"].ToString() != "")) ? int.Parse(dataReader["LocalVoiceCount"].ToString()) : record.LocalVoiceCount;
            record.LocalInternetCount = ((dataReader["LocalInternetCount"] != null) && (dataReader["LocalInternetCount"].ToString() != "")) ? int.Parse(dataReader["LocalInternetCount"].ToString()) : record.LocalInternetCount;
            record.OtherCount = ((dataReader["OtherCount"] != null) && (dataReader["OtherCount"].ToString() != "")) ? int.Parse(dataReader["OtherCount"].ToString()) : record.OtherCount;
            record.InsideCount = ((dataReader["InsideCount"] != null) && (dataReader["InsideCount"].ToString() != "")) ? int.Parse(dataReader["InsideCount"].ToString()) : record.InsideCount;
            record.TotalCount = ((dataReader["TotalCount"] != null) && (dataReader["TotalCount"].ToString() != "")) ? int.Parse(dataReader["TotalCount"].ToString()) : record.TotalCount;
            record.LocalDuration = ((dataReader["LocalDuration"] != null) && (dataReader["LocalDuration"].ToString() != "")) ? int.Parse(dataReader["LocalDuration"].ToString()) : record.LocalDuration;
            record.InternalDuration = ((dataReader["InternalDuration"] != null) && (dataReader["InternalDuration"].ToString() != "")) ? int.Parse(dataReader["InternalDuration"].ToString()) : record.InternalDuration;
            record.HMTDuration = ((dataReader["HMTDuration"] != null) && (dataReader["HMTDuration"].ToString() != "")) ? int.Parse(dataReader["HMTDuration"].ToString()) : record.HMTDuration;
            record.DepartmentID = ((dataReader["DepartmentID"] != null) && (dataReader["DepartmentID"].ToString() != "")) ? int.Parse(dataReader["DepartmentID"].ToString()) : record.DepartmentID;
            record.InternationalDuration = ((dataReader["InternationalDuration"] != null) && (dataReader["InternationalDuration"].ToString() != "")) ? int.Parse(dataReader["InternationalDuration"].ToString()) : record.InternationalDuration;
            record.IPDuration = ((dataReader["IPDuration"] != null) && (dataReader["IPDuration"].ToString() != "")) ? int.Parse(dataReader["IPDuration"].ToString()) : record.IPDuration;
            record.LocalVoiceDuration = ((dataReader["LocalVoiceDuration"] != null) && (dataReader["LocalVoiceDuration"].ToString() != "")) ? int.Parse(dataReader["LocalVoiceDuration"].ToString()) : record.LocalVoiceDuration;
            record.LocalInternetDuration = ((dataReader["LocalInternetDuration"] != null) && (dataReader["LocalInternetDuration"].ToString() != "")) ? int.Parse(dataReader["LocalInternetDuration"].ToString()) : record.LocalInternetDuration;
            record.OtherDuration = ((dataReader["OtherDuration"] != null) && (dataReader["OtherDuration"].ToString() != "")) ? int.Parse(dataReader["OtherDuration"].ToString()) : record.OtherDuration;
            record.InsideDuration = ((dataReader["InsideDuration"] != null) && (dataReader["InsideDuration"].ToString() != "")) ? int.Parse(dataReader["InsideDuration"].ToString()) : record.InsideDuration;
            record.TotalDuration = ((dataReader["TotalDuration"] != null) && (dataReader["TotalDuration"].ToString() != "")) ? int.Parse(dataReader["TotalDuration"].ToString()) : record.TotalDuration;
            // Charge columns go through decimal.Parse on the value's text. ToString and Parse both
            // use the current culture, so a value such as 12.50 round trips whatever decimal
            // separator that culture uses.
            record.LocalCharge = ((dataReader["LocalCharge"] != null) && (dataReader["LocalCharge"].ToString() != "")) ? decimal.Parse(dataReader["LocalCharge"].ToString()) : record.LocalCharge;
            record.InternalCharge = ((dataReader["InternalCharge"] != null) && (dataReader["InternalCharge"].ToString() != "")) ? decimal.Parse(dataReader["InternalCharge"].ToString()) : record.InternalCharge;
            record.HMTCharge = ((dataReader["HMTCharge"] != null) && (dataReader["HMTCharge"].ToString() != "")) ? decimal.Parse(dataReader["HMTCharge"].ToString()) : record.HMTCharge;
            record.EmployeeID = ((dataReader["EmployeeID"] != null) && (dataReader["EmployeeID"].ToString() != "")) ? int.Parse(dataReader["EmployeeID"].ToString()) : record.EmployeeID;
            record.InternationalCharge = ((dataReader["InternationalCharge"] != null) && (dataReader["InternationalCharge"].ToString() != "")) ? decimal.Parse(dataReader["InternationalCharge"].ToString()) : record.InternationalCharge;
            record.IPCharge = ((dataReader["IPCharge"] != null) && (dataReader["IPCharge"].ToString() != "")) ? decimal.Parse(dataReader["IPCharge"].ToString()) : record.IPCharge;
            record.LocalVoiceCharge = ((dataReader["LocalVoiceCharge"] != null) && (dataReader["LocalVoiceCharge"].ToString() != "")) ? decimal.Parse(dataReader["LocalVoiceCharge"].ToString()) : record.LocalVoiceCharge;
            record.LocalInternetCharge = ((dataReader["LocalInternetCharge"] != null) && (dataReader["LocalInternetCharge"].ToString() != "")) ? decimal.Parse(dataReader["LocalInternetCharge"].ToString()) : record.LocalInternetCharge;
            record.OtherCharge = ((dataReader["OtherCharge"] != null) && (dataReader["OtherCharge"].ToString() != "")) ? decimal.Parse(dataReader["OtherCharge"].ToString()) : record.OtherCharge;
            record.InsideCharge = ((dataReader["InsideCharge"] != null) && (dataReader["InsideCharge"].ToString() != "")) ? decimal.Parse(dataReader["InsideCharge"].ToString()) : record.InsideCharge;
            record.TotalCharge = ((dataReader["TotalCharge"] != null) && (dataReader["TotalCharge"].ToString() != "")) ? decimal.Parse(dataReader["TotalCharge"].ToString()) : record.TotalCharge;
            // RecordDate round trips through DateTime.ToString() and DateTime.Parse in the current
            // culture. The default format has no fractional seconds, so milliseconds stored in the
            // column do not reach the model.
            record.RecordDate = ((dataReader["RecordDate"] != null) && (dataReader["RecordDate"].ToString() != "")) ? DateTime.Parse(dataReader["RecordDate"].ToString()) : record.RecordDate;
            record.RecordYear = ((dataReader["RecordYear"] != null) && (dataReader["RecordYear"].ToString() != "")) ? int.Parse(dataReader["RecordYear"].ToString()) : record.RecordYear;
            record.RecordMonth = ((dataReader["RecordMonth"] != null) && (dataReader["RecordMonth"].ToString() != "")) ? int.Parse(dataReader["RecordMonth"].ToString()) : record.RecordMonth;
            // String columns are copied as text. An empty string in the database is treated like
            // NULL and leaves the property at its initial value.
            record.ExtensionNum = ((dataReader["ExtensionNum"] != null) && (dataReader["ExtensionNum"].ToString() != "")) ? dataReader["ExtensionNum"].ToString() : record.ExtensionNum;
            record.One = ((dataReader["One"] != null) && (dataReader["One"].ToString() != "")) ? int.Parse(dataReader["One"].ToString()) : record.One;
            record.Two = ((dataReader["Two"] != null) && (dataReader["Two"].ToString() != "")) ? int.Parse(dataReader["Two"].ToString()) : record.Two;
            record.Three = ((dataReader["Three"] != null) && (dataReader["Three"].ToString() != "")) ? int.Parse(dataReader["Three"].ToString()) : record.Three;
            record.Four = ((dataReader["Four"] != null) && (dataReader["Four"].ToString() != "")) ? int.Parse(dataReader["Four"].ToString()) : record.Four;
            record.Five = ((dataReader["Five"] != null) && (dataReader["Five"].ToString() != "")) ? int.Parse(dataReader["Five"].ToString()) : record.Five;
            record.Six = ((dataReader["Six"] != null) && (dataReader["Six"].ToString() != "")) ? int.Parse(dataReader["Six"].ToString()) : record.Six;
            record.Seven = ((dataReader["Seven"] != null) && (dataReader["Seven"].ToString() != "")) ? int.Parse(dataReader["Seven"].ToString()) : record.Seven;
            record.Eight = ((dataReader["Eight"] != null) && (dataReader["Eight"].ToString() != "")) ? int.Parse(dataReader["Eight"].ToString()) : record.Eight;
            record.Nine = ((dataReader["Nine"] != null) && (dataReader["Nine"].ToString() != "")) ? int.Parse(dataReader["Nine"].ToString()) : record.Nine;
            record.Ten = ((dataReader["Ten"] != null) && (dataReader["Ten"].ToString() != "")) ? int.Parse(dataReader["Ten"].ToString()) : record.Ten;
            record.EmployeeName = ((dataReader["EmployeeName"] != null) && (dataReader["EmployeeName"].ToString() != "")) ? dataReader["EmployeeName"].ToString() : record.EmployeeName;
            record.Eleven = ((dataReader["Eleven"] != null) && (dataReader["Eleven"].ToString() != "")) ? int.Parse(dataReader["Eleven"].ToString()) : record.Eleven;
            record.Twelve = ((dataReader["Twelve"] != null) && (dataReader["Twelve"].ToString() != "")) ? int.Parse(dataReader["Twelve"].ToString()) : record.Twelve;
            record.Thirteen = ((dataReader["Thirteen"] != null) && (dataReader["Thirteen"].ToString() != "")) ? int.Parse(dataReader["Thirteen"].ToString()) : record.Thirteen;
            record.Fourteen = ((dataReader["Fourteen"] != null) && (dataReader["Fourteen"].ToString() != "")) ? int.Parse(dataReader["Fourteen"].ToString()) : record.Fourteen;
            record.Fifteen = ((dataReader["Fifteen"] != null) && (dataReader["Fifteen"].ToString() != "")) ? int.Parse(dataReader["Fifteen"].ToString()) : record.Fifteen;
            record.Sixteen = ((dataReader["Sixteen"] != null) && (dataReader["Sixteen"].ToString() != "")) ? int.Parse(dataReader["Sixteen"].ToString()) : record.Sixteen;
            record.Seventeen = ((dataReader["Seventeen"] != null) && (dataReader["Seventeen"].ToString() != "")) ? int.Parse(dataReader["Seventeen"].ToString()) : record.Seventeen;
            record.Eighteen = ((dataReader["Eighteen"] != null) && (dataReader["Eighteen"].ToString() != "")) ? int.Parse(dataReader["Eighteen"].ToString()) : record.Eighteen;
            record.Nineteen = ((dataReader["Nineteen"] != null) && (dataReader["Nineteen"].ToString() != "")) ? int.Parse(dataReader["Nineteen"].ToString()) : record.Nineteen;
            record.Twenty = ((dataReader["Twenty"] != null) && (dataReader["Twenty"].ToString() != "")) ? int.Parse(dataReader["Twenty"].ToString()) : record.Twenty;
            record.DepartmentName = ((dataReader["DepartmentName"] != null) && (dataReader["DepartmentName"].ToString() != "")) ? dataReader["DepartmentName"].ToString() : record.DepartmentName;
            record.TwentyOne = ((dataReader["TwentyOne"] != null) && (dataReader["TwentyOne"].ToString() != "")) ? int.Parse(dataReader["TwentyOne"].ToString()) : record.TwentyOne;
            record.TwentyTwo = ((dataReader["TwentyTwo"] != null) && (dataReader["TwentyTwo"].ToString() != "")) ? int.Parse(dataReader["TwentyTwo"].ToString()) : record.TwentyTwo;
            record.TwentyThree = ((dataReader["TwentyThree"] != null) && (dataReader["TwentyThree"].ToString() != "")) ? int.Parse(dataReader["TwentyThree"].ToString()) : record.TwentyThree;
            record.TwentyFour = ((dataReader["TwentyFour"] != null) && (dataReader["TwentyFour"].ToString() != "")) ? int.Parse(dataReader["TwentyFour"].ToString()) : record.TwentyFour;
            record.LocalCount = ((dataReader["LocalCount"] != null) && (dataReader["LocalCount"].ToString() != "")) ? int.Parse(dataReader["LocalCount"].ToString()) : record.LocalCount;
            record.InternalCount = ((dataReader["InternalCount"] != null) && (dataReader["InternalCount"].ToString() != "")) ? int.Parse(dataReader["InternalCount"].ToString()) : record.InternalCount;
            record.HMTCount = ((dataReader["HMTCount"] != null) && (dataReader["HMTCount"].ToString() != "")) ? int.Parse(dataReader["HMTCount"].ToString()) : record.HMTCount;
            record.Duration400800 = ((dataReader["Duration400800"] != null) && (dataReader["Duration400800"].ToString() != "")) ? int.Parse(dataReader["Duration400800"].ToString()) : record.Duration400800;
            record.Charge400800 = ((dataReader["Charge400800"] != null) && (dataReader["Charge400800"].ToString() != "")) ? decimal.Parse(dataReader["Charge400800"].ToString()) : record.Charge400800;
            record.Count400800 = ((dataReader["Count400800"] != null) && (dataReader["Count400800"].ToString() != "")) ? int.Parse(dataReader["Count400800"].ToString()) : record.Count400800;
            record.UploadState = ((dataReader["UploadState"] != null) && (dataReader["UploadState"].ToString() != "")) ? int.Parse(dataReader["UploadState"].ToString()) : record.UploadState;
            record.SubfieldID = ((dataReader["SubfieldID"] != null) && (dataReader["SubfieldID"].ToString() != "")) ? dataReader["SubfieldID"].ToString() : record.SubfieldID;
            record.SubfieldName = ((dataReader["SubfieldName"] != null) && (dataReader["SubfieldName"].ToString() != "")) ? dataReader["SubfieldName"].ToString() : record.SubfieldName;
            record.PBXBrand = ((dataReader["PBXBrand"] != null) && (dataReader["PBXBrand"].ToString() != "")) ? dataReader["PBXBrand"].ToString() : record.PBXBrand;
            record.PBXModel = ((dataReader["PBXModel"] != null) && (dataReader["PBXModel"].ToString() != "")) ? dataReader["PBXModel"].ToString() : record.PBXModel;
            // The reader is closed here, before the filled model is returned. The model holds its
            // own copies of the values, not references into the reader.
            dataReader.Close();
            return record;
        }

        /// <summary>
        /// Loads the first row matching strWhere, a raw SQL predicate, or returns null when nothing
        /// matches. The field mapping is the same as in GetModel(int), and CarryPassword and
        /// CallDirection are likewise not read.
        /// </summary>
        public Calldayrecord GetModel(string strWhere)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select CallDayRecordID, InternationalCount, IPCount, LocalVoiceCount, LocalInternetCount, OtherCount, InsideCount, TotalCount, LocalDuration, InternalDuration, HMTDuration, DepartmentID, InternationalDuration, IPDuration, LocalVoiceDuration, LocalInternetDuration, OtherDuration, InsideDuration, TotalDuration, LocalCharge, InternalCharge, HMTCharge, EmployeeID, InternationalCharge, IPCharge, LocalVoiceCharge, LocalInternetCharge, OtherCharge, InsideCharge, TotalCharge, RecordDate, RecordYear, RecordMonth, ExtensionNum, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Ten, EmployeeName, Eleven, Twelve, Thirteen, Fourteen, Fifteen, Sixteen, Seventeen, Eighteen, Nineteen, Twenty, DepartmentName, TwentyOne, TwentyTwo, TwentyThree, TwentyFour, LocalCount, InternalCount, HMTCount ,Duration400800 ,Charge400800 ,Count400800,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            builder.Append("  from m_calldayrecord ");
            // Only a non-blank strWhere adds a WHERE clause. An empty one reads the whole table
            // and returns whichever row comes first; a null one throws at Trim.
            if (strWhere.Trim().Length > 0)
            {
                // Example: strWhere "ExtensionNum='8001' AND RecordMonth=3" yields "... from
                // m_calldayrecord  where ExtensionNum='8001' AND RecordMonth=3".
                builder.AppendFormat(" where {0}", strWhere);
            }
            Calldayrecord record = new Calldayrecord();
            // An empty parameter array is passed because everything, strWhere included, is already
            // in the SQL text.
            SqlDataReader dataReader = Database.SqlDatabase.GetDataReader(builder.ToString(), this.CnString, new SqlParameter[0]);
            // There is no ORDER BY, so when several rows match the server decides which comes
            // first. Callers that need one particular row must make strWhere match only that row.
            if (!dataReader.Read())
            {
                dataReader.Close();
                return null;
            }
            // From here the mapping repeats GetModel(int) line for line: non-empty text is parsed
            // into the property, and NULL or empty text keeps the initial value. A change to one
            // loader's mapping must be copied to the other to keep them consistent.
            record.CallDayRecordID = ((dataReader["CallDayRecordID"] != null) && (dataReader["CallDayRecordID"].ToString() != "")) ? int.Parse(dataReader["CallDayRecordID"].ToString()) : record.CallDayRecordID;
            record.InternationalCount = ((dataReader["InternationalCount"] != null) && (dataReader["InternationalCount"].ToString() != "")) ? int.Parse(dataReader["InternationalCount"].ToString()) : record.InternationalCount;
            record.IPCount = ((dataReader["IPCount"] != null) && (dataReader["IPCount"].ToString() != "")) ? int.Parse(dataReader["IPCount"].ToString()) : record.IPCount;
            record.LocalVoiceCount = ((dataReader["LocalVoiceCount"] != null) && (dataReader["LocalVoiceCount"].ToString() != "")) ? int.Parse(dataReader["LocalVoiceCount"].ToString()) : record.LocalVoiceCount;
            record.LocalInternetCount = ((dataReader["LocalInternetCount"] != null) && (dataReader["LocalInternetCount"].ToString() != "")) ? int.Parse(dataReader["LocalInternetCount"].ToString()) : record.LocalInternetCount;
            record.OtherCount = ((dataReader["OtherCount"] != null) && (dataReader["OtherCount"].ToString() != "")) ? int.Parse(dataReader["OtherCount"].ToString()) : record.OtherCount;
            record.InsideCount = ((dataReader["InsideCount"] != null) && (dataReader["InsideCount"].ToString() != "")) ? int.Parse(dataReader["InsideCount"].ToString()) : record.InsideCount;
            record.TotalCount = ((dataReader["TotalCount"] != null) && (dataReader["TotalCount"].ToString() != "")) ? int.Parse(dataReader["TotalCount"].ToString()) : record.TotalCount;
            record.LocalDuration = ((dataReader["LocalDuration"] != null) && (dataReader["LocalDuration"].ToString() != "")) ? int.Parse(dataReader["LocalDuration"].ToString()) : record.LocalDuration;
            record.InternalDuration = ((dataReader["InternalDuration"] != null) && (dataReader["InternalDuration"].ToString() != "")) ? int.Parse(dataReader["InternalDuration"].ToString()) : record.InternalDuration;
            record.HMTDuration = ((dataReader["HMTDuration"] != null) && (dataReader["HMTDuration"].ToString() != "")) ? int.Parse(dataReader["HMTDuration"].ToString()) : record.HMTDuration;
            record.DepartmentID = ((dataReader["DepartmentID"] != null) && (dataReader["DepartmentID"].ToString() != "")) ? int.Parse(dataReader["DepartmentID"].ToString()) : record.DepartmentID;
            record.InternationalDuration = ((dataReader["InternationalDuration"] != null) && (dataReader["InternationalDuration"].ToString() != "")) ? int.Parse(dataReader["InternationalDuration"].ToString()) : record.InternationalDuration;
            record.IPDuration = ((dataReader["IPDuration"] != null) && (dataReader["IPDuration"].ToString() != "")) ? int.Parse(dataReader["IPDuration"].ToString()) : record.IPDuration;
            record.LocalVoiceDuration = ((dataReader["LocalVoiceDuration"] != null) && (dataReader["LocalVoiceDuration"].ToString() != "")) ? int.Parse(dataReader["LocalVoiceDuration"].ToString()) : record.LocalVoiceDuration;
            record.LocalInternetDuration = ((dataReader["LocalInternetDuration"] != null) && (dataReader["LocalInternetDuration"].ToString() != "")) ? int.Parse(dataReader["LocalInternetDuration"].ToString()) : record.LocalInternetDuration;
            record.OtherDuration = ((dataReader["OtherDuration"] != null) && (dataReader["OtherDuration"].ToString() != "")) ? int.Parse(dataReader["OtherDuration"].ToString()) : record.OtherDuration;
            record.InsideDuration = ((dataReader["InsideDuration"] != null) && (dataReader["InsideDuration"].ToString() != "")) ? int.Parse(dataReader["InsideDuration"].ToString()) : record.InsideDuration;
            record.TotalDuration = ((dataReader["TotalDuration"] != null) && (dataReader["TotalDuration"].ToString() != "")) ? int.Parse(dataReader["TotalDuration"].ToString()) : record.TotalDuration;
            record.LocalCharge = ((dataReader["LocalCharge"] != null) && (dataReader["LocalCharge"].ToString() != "")) ? decimal.Parse(dataReader["LocalCharge"].ToString()) : record.LocalCharge;
            record.InternalCharge = ((dataReader["InternalCharge"] != null) && (dataReader["InternalCharge"].ToString() != "")) ? decimal.Parse(dataReader["InternalCharge"].ToString()) : record.InternalCharge;
            record.HMTCharge = ((dataReader["HMTCharge"] != null) && (dataReader["HMTCharge"].ToString() != "")) ? decimal.Parse(dataReader["HMTCharge"].ToString()) : record.HMTCharge;
            record.EmployeeID = ((dataReader["EmployeeID"] != null) && (dataReader["EmployeeID"].ToString() != "")) ? int.Parse(dataReader["EmployeeID"].ToString()) : record.EmployeeID;
            record.InternationalCharge = ((dataReader["InternationalCharge"] != null) && (dataReader["InternationalCharge"].ToString() != "")) ? decimal.Parse(dataReader["InternationalCharge"].ToString()) : record.InternationalCharge;
            record.IPCharge = ((dataReader["IPCharge"] != null) && (dataReader["IPCharge"].ToString() != "")) ? decimal.Parse(dataReader["IPCharge"].ToString()) : record.IPCharge;
            record.LocalVoiceCharge = ((dataReader["LocalVoiceCharge"] != null) && (dataReader["LocalVoiceCharge"].ToString() != "")) ? decimal.Parse(dataReader["LocalVoiceCharge"].ToString()) : record.LocalVoiceCharge;
            record.LocalInternetCharge = ((dataReader["LocalInternetCharge"] != null) && (dataReader["LocalInternetCharge"].ToString() != "")) ? decimal.Parse(dataReader["LocalInternetCharge"].ToString()) : record.LocalInternetCharge;
            record.OtherCharge = ((dataReader["OtherCharge"] != null) && (dataReader["OtherCharge"].ToString() != "")) ? decimal.Parse(dataReader["OtherCharge"].ToString()) : record.OtherCharge;
            record.InsideCharge = ((dataReader["InsideCharge"] != null) && (dataReader["InsideCharge"].ToString() != "")) ? decimal.Parse(dataReader["InsideCharge"].ToString()) : record.InsideCharge;
            record.TotalCharge = ((dataReader["TotalCharge"] != null) && (dataReader["TotalCharge"].ToString() != "")) ? decimal.Parse(dataReader["TotalCharge"].ToString()) : record.TotalCharge;
            record.RecordDate = ((dataReader["RecordDate"] != null) && (dataReader["RecordDate"].ToString() != "")) ? DateTime.Parse(dataReader["RecordDate"].ToString()) : record.RecordDate;
            record.RecordYear = ((dataReader["RecordYear"] != null) && (dataReader["RecordYear"].ToString() != "")) ? int.Parse(dataReader["RecordYear"].ToString()) : record.RecordYear;
            record.RecordMonth = ((dataReader["RecordMonth"] != null) && (dataReader["RecordMonth"].ToString() != "")) ? int.Parse(dataReader["RecordMonth"].ToString()) : record.RecordMonth;
            record.ExtensionNum = ((dataReader["ExtensionNum"] != null) && (dataReader["ExtensionNum"].ToString() != "")) ? dataReader["ExtensionNum"].ToString() : record.ExtensionNum;
            record.One = ((dataReader["One"] != null) && (dataReader["One"].ToString() != "")) ? int.Parse(dataReader["One"].ToString()) : record.One;
            record.Two = ((dataReader["Two"] != null) && (dataReader["Two"].ToString() != "")) ? int.Parse(dataReader["Two"].ToString()) : record.Two;
            record.Three = ((dataReader["Three"] != null) && (dataReader["Three"].ToString() != "")) ? int.Parse(dataReader["Three"].ToString()) : record.Three;
            record.Four = ((dataReader["Four"] != null) && (dataReader["Four"].ToString() != "")) ? int.Parse(dataReader["Four"].ToString()) : record.Four;
            record.Five = ((dataReader["Five"] != null) && (dataReader["Five"].ToString() != "")) ? int.Parse(dataReader["Five"].ToString()) : record.Five;
            record.Six = ((dataReader["Six"] != null) && (dataReader["Six"].ToString() != "")) ? int.Parse(dataReader["Six"].ToString()) : record.Six;
            record.Seven = ((dataReader["Seven"] != null) && (dataReader["Seven"].ToString() != "")) ? int.Parse(dataReader["Seven"].ToString()) : record.Seven;
            record.Eight = ((dataReader["Eight"] != null) && (dataReader["Eight"].ToString() != "")) ? int.Parse(dataReader["Eight"].ToString()) : record.Eight;
            record.Nine = ((dataReader["Nine"] != null) && (dataReader["Nine"].ToString() != "")) ? int.Parse(dataReader["Nine"].ToString()) : record.Nine;
            record.Ten = ((dataReader["Ten"] != null) && (dataReader["Ten"].ToString() != "")) ? int.Parse(dataReader["Ten"].ToString()) : record.Ten;
            record.EmployeeName = ((dataReader["EmployeeName"] != null) && (dataReader["EmployeeName"].ToString() != "")) ? dataReader["EmployeeName"].ToString() : record.EmployeeName;
            record.Eleven = ((dataReader["Eleven"] != null) && (dataReader["Eleven"].ToString() != "")) ? int.Parse(dataReader["Eleven"].ToString()) : record.Eleven;
            record.Twelve = ((dataReader["Twelve"] != null) && (dataReader["Twelve"].ToString() != "")) ? int.Parse(dataReader["Twelve"].ToString()) : record.Twelve;
            record.Thirteen = ((dataReader["Thirteen"] != null) && (dataReader["Thirteen"].ToString() != "")) ? int.Parse(dataReader["Thirteen"].ToString()) : record.Thirteen;
            record.Fourteen = ((dataReader["Fourteen"] != null) && (dataReader["Fourteen"].ToString() != "")) ? int.Parse(dataReader["Fourteen"].ToString()) : record.Fourteen;
            record.Fifteen = ((dataReader["Fifteen"] != null) && (dataReader["Fifteen"].ToString() != "")) ? int.Parse(dataReader["Fifteen"].ToString()) : record.Fifteen;
            record.Sixteen = ((dataReader["Sixteen"] != null) && (dataReader["Sixteen"].ToString() != "")) ? int.Parse(dataReader["Sixteen"].ToString()) : record.Sixteen;
            record.Seventeen = ((dataReader["Seventeen"] != null) && (dataReader["Seventeen"].ToString() != "")) ? int.Parse(dataReader["Seventeen"].ToString()) : record.Seventeen;
            record.Eighteen = ((dataReader["Eighteen"] != null) && (dataReader["Eighteen"].ToString() != "")) ? int.Parse(dataReader["Eighteen"].ToString()) : record.Eighteen;
            record.Nineteen = ((dataReader["Nineteen"] != null) && (dataReader["Nineteen"].ToString() != "")) ? int.Parse(dataReader["Nineteen"].ToString()) : record.Nineteen;
            record.Twenty = ((dataReader["Twenty"] != null) && (dataReader["Twenty"].ToString() != "")) ? int.Parse(dataReader["Twenty"].ToString()) : record.Twenty;
            record.DepartmentName = ((dataReader["DepartmentName"] != null) && (dataReader["DepartmentName"].ToString() != "")) ? dataReader["DepartmentName"].ToString() : record.DepartmentName;
            record.TwentyOne = ((dataReader["TwentyOne"] != null) && (dataReader["TwentyOne"].ToString() != "")) ? int.Parse(dataReader["TwentyOne"].ToString()) : record.TwentyOne;
            record.TwentyTwo = ((dataReader["TwentyTwo"] != null) && (dataReader["TwentyTwo"].ToString() != "")) ? int.Parse(dataReader["TwentyTwo"].ToString()) : record.TwentyTwo;
            record.TwentyThree = ((dataReader["TwentyThree"] != null) && (dataReader["TwentyThree"].ToString() != "")) ? int.Parse(dataReader["TwentyThree"].ToString()) : record.TwentyThree;
            record.TwentyFour = ((dataReader["TwentyFour"] != null) && (dataReader["TwentyFour"].ToString() != "")) ? int.Parse(dataReader["TwentyFour"].ToString()) : record.TwentyFour;
            record.LocalCount = ((dataReader["LocalCount"] != null) && (dataReader["LocalCount"].ToString() != "")) ? int.Parse(dataReader["LocalCount"].ToString()) : record.LocalCount;
            record.InternalCount = ((dataReader["InternalCount"] != null) && (dataReader["InternalCount"].ToString() != "")) ? int.Parse(dataReader["InternalCount"].ToString()) : record.InternalCount;
            record.HMTCount = ((dataReader["HMTCount"] != null) && (dataReader["HMTCount"].ToString() != "")) ? int.Parse(dataReader["HMTCount"].ToString()) : record.HMTCount;
            record.Duration400800 = ((dataReader["Duration400800"] != null) && (dataReader["Duration400800"].ToString() != "")) ? int.Parse(dataReader["Duration400800"].ToString()) : record.Duration400800;
            record.Charge400800 = ((dataReader["Charge400800"] != null) && (dataReader["Charge400800"].ToString() != "")) ? decimal.Parse(dataReader["Charge400800"].ToString()) : record.Charge400800;
            record.Count400800 = ((dataReader["Count400800"] != null) && (dataReader["Count400800"].ToString() != "")) ? int.Parse(dataReader["Count400800"].ToString()) : record.Count400800;
            record.UploadState = ((dataReader["UploadState"] != null) && (dataReader["UploadState"].ToString() != "")) ? int.Parse(dataReader["UploadState"].ToString()) : record.UploadState;
            record.SubfieldID = ((dataReader["SubfieldID"] != null) && (dataReader["SubfieldID"].ToString() != "")) ? dataReader["SubfieldID"].ToString() : record.SubfieldID;
            record.SubfieldName = ((dataReader["SubfieldName"] != null) && (dataReader["SubfieldName"].ToString() != "")) ? dataReader["SubfieldName"].ToString() : record.SubfieldName;
            record.PBXBrand = ((dataReader["PBXBrand"] != null) && (dataReader["PBXBrand"].ToString() != "")) ? dataReader["PBXBrand"].ToString() : record.PBXBrand;
            record.PBXModel = ((dataReader["PBXModel"] != null) && (dataReader["PBXModel"].ToString() != "")) ? dataReader["PBXModel"].ToString() : record.PBXModel;
            // The reader is closed before returning, and any further rows matched by strWhere are
            // discarded.
            dataReader.Close();
            return record;
        }

        /// <summary>
        /// Works like GetCallChargeRanking but adds max(CarryPassword) to the output and only
        /// includes rows whose CarryPassword is a non-empty string. strID and orderby follow the
        /// same rules as there.
        /// </summary>
        public DataTable GetCarryPasswordCallChargeRanking(string condition, string strID, string orderby = "")
        {
            StringBuilder builder = new StringBuilder();
            // CarryPassword is aggregated with max(), so a group holding several different values
            // shows only the largest by collation order.
            builder.AppendFormat("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,{0},max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,max(CarryPassword) as CarryPassword", strID);
            builder.Append(",sum(TotalCharge) as TotalCharge ,sum(TotalCount) as TotalCount");
            builder.Append(",sum(TotalDuration) as TotalDuration");
            builder.Append(" from m_calldayrecord");
            if (condition.Trim() != "")
            {
                // The caller's condition is wrapped in parentheses so an OR inside it cannot get
                // around the CarryPassword test. For example, "A=1 OR B=2" becomes "where (A=1 OR
                // B=2) AND CarryPassword !=''", so rows matching only B=2 still face the check.
                builder.Append(" where (" + condition + ") AND CarryPassword !='' ");
            }
            else
            {
                // With no condition, the CarryPassword test alone forms the WHERE clause. Rows
                // whose CarryPassword is NULL are dropped as well, because a comparison with NULL
                // is never true.
                builder.Append(" where CarryPassword !='' ");
            }
            // GROUP BY follows the filter in both branches, so the key and ordering rules match
            // GetCallChargeRanking.
            builder.AppendFormat(" GROUP BY {0} ", strID);
            builder.Append(orderby);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Sums every charge column over all rows matching condition into a single row with no
        /// grouping. The result is the overall total for whatever range the condition selects.
        /// </summary>
        public DataTable GetCompanyCallChargeDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // Output columns run Local, Internal, HMT, International, IP, LocalVoice,
            // LocalInternet, 400800, Other, Inside, then Total. Code that reads columns by
            // position depends on this order.
            builder.Append("select SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            builder.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,SUM(TotalCharge) AS TotalCharge FROM m_calldayrecord");
            // With no GROUP BY the query always returns exactly one row. When no rows match, each
            // SUM in that row is NULL rather than zero.
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-department charge breakdown: one row per DepartmentID, with each charge type summed,
        /// the latest RecordDate in the group, and max() of the descriptive columns.
        /// </summary>
        public DataTable GetDepartmentCallChargeDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // TotalCharge here is the string literal '0', not a sum, so every row holds the text
            // "0" in that column; RowNum is an empty-string literal. In
            // GetDepartmentCallChargeDataTable_New the same placeholder is 0.000, which gives a
            // numeric column.
            builder.Append("select  ''AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName, DepartmentId,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            builder.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            // Grouping by DepartmentID alone means a department whose rows carry different
            // SubfieldId values still produces a single row, showing max(SubfieldId).
            builder.Append(" GROUP BY DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Monthly version of the department charge report. It keeps the same sums and grouping,
        /// and adds the number of distinct employees per department and a MonthlyRent value read
        /// from PBXModel.
        /// </summary>
        public DataTable GetDepartmentCallChargeDataTable_Monthly(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // COUNT(DISTINCT EmployeeID) counts each employee once however many day rows they
            // have, and NULL EmployeeID values are not counted. TotalCharge is the numeric
            // placeholder 0.000, not a sum.
            builder.Append("select  ''AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName, DepartmentId,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,COUNT(DISTINCT EmployeeID) as DepartmentCount,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            // MonthlyRent is max(PBXModel). Update_Monthly writes its DMonthlyRent argument into
            // PBXModel, so this column reports that stored value. The table alias c can be used
            // inside condition.
            builder.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,max(PBXModel) as MonthlyRent FROM m_calldayrecord as c");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            // Grouping matches GetDepartmentCallChargeDataTable, so the two reports line up by
            // DepartmentID.
            builder.Append(" GROUP BY DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Same as GetDepartmentCallChargeDataTable except for the type of the TotalCharge
        /// placeholder.
        /// </summary>
        public DataTable GetDepartmentCallChargeDataTable_New(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // 0.000 is a numeric literal, so TotalCharge comes back as a decimal column holding
            // zero in every row. A computed decimal total can be written into it without changing
            // the column type.
            builder.Append("select  ''AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName, DepartmentId,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            builder.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-department call counts by type, grouped by DepartmentID, with the latest RecordDate
        /// of each group.
        /// </summary>
        public DataTable GetDepartmentCallCountDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // TotalCount is the string literal '0' and RowNum a single space; neither comes from
            // the table. Every other count is a sum.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalCount ,SUM(LocalCount) AS LocalCount,SUM(InternalCount) AS InternalCount,SUM(HMTCount) AS HMTCount,Sum(InternationalCount) AS InternationalCount,SUM(IPCount) AS IPCount,");
            builder.Append("SUM(LocalVoiceCount) AS LocalVoiceCount,SUM(LocalInternetCount) AS LocalInternetCount,SUM(Count400800) AS Count400800,SUM(OtherCount) AS OtherCount,SUM(InsideCount) AS InsideCount FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            // Same grouping as the department charge and duration reports, so the three result
            // sets can be matched row by row on DepartmentID.
            builder.Append(" GROUP BY DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-department call durations by type. Each summed duration is followed by an
        /// empty-string column with the same name plus F.
        /// </summary>
        public DataTable GetDepartmentCallLongDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // The ...F columns are the literal '' in every row, giving each duration a text
            // companion column in the DataTable; the query puts nothing in them.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,SUM(LocalDuration) AS LocalDuration,'' AS LocalDurationF,SUM(InternalDuration) AS InternalDuration,'' AS InternalDurationF,SUM(HMTDuration) AS HMTDuration,'' as HMTDurationF,Sum(InternationalDuration) AS InternationalDuration,'' as InternationalDurationF,SUM(IPDuration) AS IPDuration,'' as IPDurationF,");
            // Here TotalDuration and TotalDurationF come last, as '0' and ''. In the employee
            // duration reports they come first, so code that reads columns by position must allow
            // for the difference.
            builder.Append("SUM(LocalVoiceDuration) AS LocalVoiceDuration,'' as LocalVoiceDurationF,SUM(LocalInternetDuration) AS LocalInternetDuration,'' as LocalInternetDurationF,SUM(Duration400800) AS Duration400800,'' as Duration400800F,SUM(OtherDuration) AS OtherDuration,'' as OtherDurationF,SUM(InsideDuration) AS InsideDuration,'' as InsideDurationF,'0' AS TotalDuration, '' as TotalDurationF FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-department sums of the twenty-four numbered columns One through TwentyFour, grouped
        /// by DepartmentID.
        /// </summary>
        public DataTable GetDepartmentCallTimeDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // Each numbered column is summed under its own name, so the output keeps the table's
            // column names; RowNum is a single-space literal.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,SUM(One) AS One,SUM(Two) AS Two,SUM(Three) AS Three,Sum(Four) AS Four,SUM(Five) AS Five,");
            builder.Append("SUM(Six) AS Six,SUM(Seven) AS Seven,SUM(Eight) AS Eight,SUM(Nine) AS Nine,SUM(Ten) AS Ten,SUM(Eleven) AS Eleven,SUM(Twelve) AS Twelve,SUM(Thirteen) AS Thirteen,SUM(Fourteen) AS Fourteen,SUM(Fifteen) AS Fifteen,");
            builder.Append("SUM(Sixteen) AS Sixteen,SUM(Seventeen) AS Seventeen,SUM(Eighteen) AS Eighteen,SUM(Nineteen) AS Nineteen,SUM(Twenty) AS Twenty,SUM(TwentyOne) AS TwentyOne,SUM(TwentyTwo) AS TwentyTwo,SUM(TwentyThree) AS TwentyThree,SUM(TwentyFour) AS TwentyFour FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Pivots TotalCharge by RecordMonth into twelve columns per department, plus YearCharge,
        /// the sum over every matching row.
        /// </summary>
        public DataTable GetDepartmentMonthChargeDataTable(string condition)
        {
            // The WHERE clause is built into str first because it must sit between FROM and GROUP
            // BY in the single format string below.
            string str = "";
            if (condition.Trim() != "")
            {
                str = " where " + condition;
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentId,max(DepartmentName) as DepartmentName,sum(TotalCharge) as YearCharge,");
            // CASE without ELSE yields NULL for rows from other months, and SUM skips NULLs.
            // Example: a department with RecordMonth=1 TotalCharge 10.5 and RecordMonth=3
            // TotalCharge 4.0 gives JanCharge 10.5, FebCharge NULL, MarCharge 4.0 and YearCharge
            // 14.5.
            builder.Append("sum(CASE when RecordMonth=1 then TotalCharge END) as JanCharge,sum(CASE when RecordMonth=2 then TotalCharge END) as FebCharge,");
            builder.Append("sum(CASE when RecordMonth=3 then TotalCharge END) as MarCharge,sum(CASE when RecordMonth=4 then TotalCharge END) as AprCharge,");
            builder.Append("sum(CASE when RecordMonth=5 then TotalCharge END) as MayCharge,sum(CASE when RecordMonth=6 then TotalCharge END) as JunCharge,");
            builder.Append("sum(CASE when RecordMonth=7 then TotalCharge END) as JulCharge,sum(CASE when RecordMonth=8 then TotalCharge END) as AugCharge,");
            builder.Append("sum(CASE when RecordMonth=9 then TotalCharge END) as SepCharge,sum(CASE when RecordMonth=10 then TotalCharge END) as OctCharge,");
            builder.Append("sum(CASE when RecordMonth=11 then TotalCharge END) as NovCharge,sum(CASE when RecordMonth=12 then TotalCharge END) as DecCharge ");
            // YearCharge counts every row that passes the filter, so a row with RecordMonth
            // outside 1 to 12 adds to YearCharge but to no month column. The condition decides
            // which year's rows are covered.
            builder.AppendFormat(" from m_calldayrecord {0} group by DepartmentId", str);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Charge totals per department, using only that department's latest RecordDate. A
        /// correlated subquery finds the newest date for each DepartmentID, and the outer query
        /// sums the rows on that date.
        /// </summary>
        public DataTable GetDepartmentSingleCallChargeDataTable(string condition)
        {
            string str = "";
            // The condition is joined with AND because it lands inside the subquery's existing
            // WHERE, after the department correlation.
            if (condition.Trim() != "")
            {
                str = " AND " + condition;
            }
            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,sum(LocalCharge) as LocalCharge,sum(InternalCharge) as InternalCharge,sum(HMTCharge) as HMTCharge,");
            builder.Append("sum(InternationalCharge) as InternationalCharge,sum(IPCharge) as IPCharge,sum(LocalVoiceCharge) as LocalVoiceCharge,sum(LocalInternetCharge) as LocalInternetCharge,sum(OtherCharge) as OtherCharge,sum(InsideCharge) as InsideCharge,sum(TotalCharge) as TotalCharge FROM m_calldayrecord as a ");
            // The condition applies only inside the subquery, where unqualified columns resolve to
            // alias b, so it decides which date counts as latest. Every row of that department on
            // that date is then summed; for example, condition "RecordMonth=3" targets the latest
            // March date. Grouping by DepartmentID and SubfieldId gives one row per pair.
            builder.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.DepartmentID=b.DepartmentID {0}) GROUP BY DepartmentID,SubfieldId", str);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Duration counterpart of GetDepartmentSingleCallChargeDataTable. It uses the same
        /// latest-date subquery, condition placement and grouping, but sums durations instead of
        /// charges.
        /// </summary>
        public DataTable GetDepartmentSingleCallLongDataTable(string condition)
        {
            //传入查询参数
            string str = "";
            if (condition.Trim() != "")
            {
                str = " AND " + condition;
            }

            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,DepartmentID,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,sum(LocalDuration) as LocalDuration,sum(InternalDuration) as InternalDuration,sum(HMTDuration) as HMTDuration,");
            builder.Append("sum(InternationalDuration) as InternationalDuration,sum(IPDuration) as IPDuration,sum(LocalVoiceDuration) as LocalVoiceDuration,sum(LocalInternetDuration) as LocalInternetDuration,sum(OtherDuration) as OtherDuration,sum(InsideDuration) as InsideDuration,sum(TotalDuration) as TotalDuration FROM m_calldayrecord as a ");
            // As in the charge version, only the subquery sees the condition; outer rows are
            // chosen purely by matching the department's latest RecordDate.
            builder.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.DepartmentID=b.DepartmentID {0}) GROUP BY DepartmentID,SubfieldId", str);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Returns every column of the rows matching condition, or of the whole table when
        /// condition is blank.
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // select * returns all table columns, including CarryPassword and CallDirection, which
            // GetModel does not read.
            builder.Append("select * FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-employee charge breakdown. Rows are grouped by the combination of ExtensionNum,
        /// EmployeeName and DepartmentID, so one person with two extensions, or listed under two
        /// departments, produces two rows.
        /// </summary>
        public DataTable GetEmployeeCallChargeDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // EmployeeID is not a grouping key, so it is taken with max(); TotalCharge is the
            // string placeholder '0'.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            builder.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,max(ExtensionNum) as ExtensionNum FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            // GROUP BY treats NULLs as equal, so rows with NULL in a key column still fall
            // together into one group per key combination.
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Monthly per-employee charge report. It uses the _New column layout and adds MonthlyRent,
        /// taken from PBXBrand, the column Update_Monthly fills from EMonthlyRent.
        /// </summary>
        public DataTable GetEmployeeCallChargeDataTable_Monthly(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // Email, CallNumber and CarryPassword are empty-string literals and TotalCharge is the
            // numeric placeholder 0.000; none of them is computed from the table.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            // max(PBXBrand) shows the value Update_Monthly wrote when its EMonthlyRent argument
            // was zero or more. The alias c can be used inside condition.
            builder.AppendFormat("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge,max(PBXBrand) as MonthlyRent FROM m_calldayrecord as c", condition);
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            // Grouping matches the other employee reports, so rows line up by extension, name and
            // department.
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-employee charges in the wider layout shared by the _New reports: ExtensionNum moves
        /// next to EmployeeName, and three empty columns, Email, CallNumber and CarryPassword, are
        /// added.
        /// </summary>
        public DataTable GetEmployeeCallChargeDataTable_New(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // TotalCharge is the decimal literal 0.000 here, unlike the '0' string in
            // GetEmployeeCallChargeDataTable, so the column comes back numeric.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,0.000 AS TotalCharge,SUM(LocalCharge) AS LocalCharge,SUM(InternalCharge) AS InternalCharge,SUM(HMTCharge) AS HMTCharge,Sum(InternationalCharge) AS InternationalCharge,SUM(IPCharge) AS IPCharge,");
            builder.Append("SUM(LocalVoiceCharge) AS LocalVoiceCharge,SUM(LocalInternetCharge) AS LocalInternetCharge,SUM(Charge400800) AS Charge400800,SUM(OtherCharge) AS OtherCharge,SUM(InsideCharge) AS InsideCharge FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-employee call counts by type, grouped by extension, name and department.
        /// </summary>
        public DataTable GetEmployeeCallCountDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // TotalCount is the integer literal 0, not the string '0' used in the department count
            // report, so this column comes back numeric.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,0  AS TotalCount,SUM(LocalCount) AS LocalCount,SUM(InternalCount) AS InternalCount,SUM(HMTCount) AS HMTCount,Sum(InternationalCount) AS InternationalCount,SUM(IPCount) AS IPCount,");
            builder.Append("SUM(LocalVoiceCount) AS LocalVoiceCount,SUM(LocalInternetCount) AS LocalInternetCount,SUM(Count400800) AS Count400800,SUM(OtherCount) AS OtherCount,SUM(InsideCount) AS InsideCount FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Count report in the _New layout: GetEmployeeCallCountDataTable's columns, with
        /// empty-string Email, CallNumber and CarryPassword added after DepartmentName.
        /// </summary>
        public DataTable GetEmployeeCallCountDataTable_New(string condition)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,0  AS TotalCount,SUM(LocalCount) AS LocalCount,SUM(InternalCount) AS InternalCount,SUM(HMTCount) AS HMTCount,Sum(InternationalCount) AS InternationalCount,SUM(IPCount) AS IPCount,");
            builder.Append("SUM(LocalVoiceCount) AS LocalVoiceCount,SUM(LocalInternetCount) AS LocalInternetCount,SUM(Count400800) AS Count400800,SUM(OtherCount) AS OtherCount,SUM(InsideCount) AS InsideCount FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-employee durations by type, each followed by an empty ...F text column.
        /// </summary>
        public DataTable GetEmployeeCallLongDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            // TotalDuration and TotalDurationF are both the string '0' and sit right after
            // RecordDate, ahead of the per-type durations.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,'0' AS TotalDuration,'0' as TotalDurationF,SUM(LocalDuration) AS LocalDuration,'' as  LocalDurationF,SUM(InternalDuration) AS InternalDuration,'' as InternalDurationF,SUM(HMTDuration) AS HMTDuration,'' as HMTDurationF,Sum(InternationalDuration) AS InternationalDuration,'' as InternationalDurationF,SUM(IPDuration) AS IPDuration,'' as IPDurationF,");
            builder.Append("SUM(LocalVoiceDuration) AS LocalVoiceDuration,'' as LocalVoiceDurationF,SUM(LocalInternetDuration) AS LocalInternetDuration,'' as LocalInternetDurationF,SUM(Duration400800) AS Duration400800,'' as Duration400800F,SUM(OtherDuration) AS OtherDuration,'' as OtherDurationF,SUM(InsideDuration) AS InsideDuration,'' as InsideDurationF FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Duration report in the _New layout. It has the same sums and grouping as
        /// GetEmployeeCallLongDataTable, with the three empty contact columns inserted after
        /// DepartmentName.
        /// </summary>
        public DataTable GetEmployeeCallLongDataTable_New(string condition)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName, max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,max(RecordDate) as RecordDate,'0' AS TotalDuration,'0' as TotalDurationF,SUM(LocalDuration) AS LocalDuration,'' as  LocalDurationF,SUM(InternalDuration) AS InternalDuration,'' as InternalDurationF,SUM(HMTDuration) AS HMTDuration,'' as HMTDurationF,Sum(InternationalDuration) AS InternationalDuration,'' as InternationalDurationF,SUM(IPDuration) AS IPDuration,'' as IPDurationF,");
            builder.Append("SUM(LocalVoiceDuration) AS LocalVoiceDuration,'' as LocalVoiceDurationF,SUM(LocalInternetDuration) AS LocalInternetDuration,'' as LocalInternetDurationF,SUM(Duration400800) AS Duration400800,'' as Duration400800F,SUM(OtherDuration) AS OtherDuration,'' as OtherDurationF,SUM(InsideDuration) AS InsideDuration,'' as InsideDurationF FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Per-employee sums of One through TwentyFour, grouped by extension, name and department.
        /// Unlike the department version, it has no RecordDate column.
        /// </summary>
        public DataTable GetEmployeeCallTimeDataTable(string condition)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,SUM(One) AS One,SUM(Two) AS Two,SUM(Three) AS Three,Sum(Four) AS Four,SUM(Five) AS Five,");
            builder.Append("SUM(Six) AS Six,SUM(Seven) AS Seven,SUM(Eight) AS Eight,SUM(Nine) AS Nine,SUM(Ten) AS Ten,SUM(Eleven) AS Eleven,SUM(Twelve) AS Twelve,SUM(Thirteen) AS Thirteen,SUM(Fourteen) AS Fourteen,SUM(Fifteen) AS Fifteen,");
            builder.Append("SUM(Sixteen) AS Sixteen,SUM(Seventeen) AS Seventeen,SUM(Eighteen) AS Eighteen,SUM(Nineteen) AS Nineteen,SUM(Twenty) AS Twenty,SUM(TwentyOne) AS TwentyOne,SUM(TwentyTwo) AS TwentyTwo,SUM(TwentyThree) AS TwentyThree,SUM(TwentyFour) AS TwentyFour FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Same sums as GetEmployeeCallTimeDataTable, with empty-string Email, CallNumber and
        /// CarryPassword columns added.
        /// </summary>
        public DataTable GetEmployeeCallTimeDataTable_New(string condition)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(ExtensionNum) as ExtensionNum,max(DepartmentName) as DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,SUM(One) AS One,SUM(Two) AS Two,SUM(Three) AS Three,Sum(Four) AS Four,SUM(Five) AS Five,");
            builder.Append("SUM(Six) AS Six,SUM(Seven) AS Seven,SUM(Eight) AS Eight,SUM(Nine) AS Nine,SUM(Ten) AS Ten,SUM(Eleven) AS Eleven,SUM(Twelve) AS Twelve,SUM(Thirteen) AS Thirteen,SUM(Fourteen) AS Fourteen,SUM(Fifteen) AS Fifteen,");
            builder.Append("SUM(Sixteen) AS Sixteen,SUM(Seventeen) AS Seventeen,SUM(Eighteen) AS Eighteen,SUM(Nineteen) AS Nineteen,SUM(Twenty) AS Twenty,SUM(TwentyOne) AS TwentyOne,SUM(TwentyTwo) AS TwentyTwo,SUM(TwentyThree) AS TwentyThree,SUM(TwentyFour) AS TwentyFour FROM m_calldayrecord");
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            builder.Append(" GROUP BY ExtensionNum,EmployeeName,DepartmentID");
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Twelve-month TotalCharge pivot per employee, grouped by extension, name and department,
        /// with YearCharge summing every matching row.
        /// </summary>
        public DataTable GetEmployeeMonthChargeDataTable(string condition)
        {
            string str = "";
            if (condition.Trim() != "")
            {
                str = " where " + condition;
            }
            StringBuilder builder = new StringBuilder();
            // The month columns follow the same CASE rule as the department pivot: a month with no
            // rows is NULL, not zero.
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(EmployeeID) as EmployeeID,max(EmployeeName) as EmployeeName,max(DepartmentName) as DepartmentName,sum(TotalCharge) as YearCharge,");
            builder.Append("sum(CASE when RecordMonth=1 then TotalCharge END) as JanCharge,sum(CASE when RecordMonth=2 then TotalCharge END) as FebCharge,");
            builder.Append("sum(CASE when RecordMonth=3 then TotalCharge END) as MarCharge,sum(CASE when RecordMonth=4 then TotalCharge END) as AprCharge,");
            builder.Append("sum(CASE when RecordMonth=5 then TotalCharge END) as MayCharge,sum(CASE when RecordMonth=6 then TotalCharge END) as JunCharge,");
            builder.Append("sum(CASE when RecordMonth=7 then TotalCharge END) as JulCharge,sum(CASE when RecordMonth=8 then TotalCharge END) as AugCharge,");
            builder.Append("sum(CASE when RecordMonth=9 then TotalCharge END) as SepCharge,sum(CASE when RecordMonth=10 then TotalCharge END) as OctCharge,");
            builder.Append("sum(CASE when RecordMonth=11 then TotalCharge END) as NovCharge,sum(CASE when RecordMonth=12 then TotalCharge END) as DecCharge ");
            // ExtensionNum is appended after DecCharge, making it the last column; the leading
            // comma joins it to the select list.
            builder.AppendFormat(",max(ExtensionNum) as ExtensionNum from m_calldayrecord {0} group by ExtensionNum,EmployeeName,DepartmentID", str);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Charge totals per employee for that employee's latest RecordDate, found with a
        /// correlated subquery keyed on EmployeeID.
        /// </summary>
        public DataTable GetEmployeeSingleCallChargeDataTable(string condition)
        {
            string str = "";
            if (condition.Trim() != "")
            {
                // Prefixed with AND because it goes inside the subquery's WHERE, after the
                // EmployeeID correlation.
                str = " AND " + condition;
            }
            StringBuilder builder = new StringBuilder();
            // max(CallDayRecordID) gives the highest record id among the employee's rows on the
            // latest date; the other descriptive columns also use max().
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(CallDayRecordID) as CallDayRecordID,EmployeeID,max(ExtensionNum) as ExtensionNum,max(EmployeeName) as EmployeeName,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,sum(LocalCharge) as LocalCharge,sum(InternalCharge) as InternalCharge,sum(HMTCharge) as HMTCharge,");
            builder.Append("sum(InternationalCharge) as InternationalCharge,sum(IPCharge) as IPCharge,sum(LocalVoiceCharge) as LocalVoiceCharge,sum(LocalInternetCharge) as LocalInternetCharge,sum(OtherCharge) as OtherCharge,sum(InsideCharge) as InsideCharge,sum(TotalCharge) as TotalCharge FROM m_calldayrecord as a ");
            // Only the subquery is filtered by the condition, with unqualified columns resolving
            // to b. Grouping by EmployeeID and DepartmentID gives separate rows when one
            // employee's latest-date rows span two departments.
            builder.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.EmployeeID=b.EmployeeID {0}) GROUP BY EmployeeID,DepartmentID", str);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Duration counterpart of GetEmployeeSingleCallChargeDataTable, with the same subquery,
        /// filter placement and grouping.
        /// </summary>
        public DataTable GetEmployeeSingleCallLongDataTable(string condition)
        {
            //传入查询参数
            string str = "";
            if (condition.Trim() != "")
            {
                str = " AND " + condition;
            }

            StringBuilder builder = new StringBuilder();
            builder.Append("select ' ' AS RowNum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(CallDayRecordID) as CallDayRecordID,EmployeeID,max(ExtensionNum) as ExtensionNum,max(EmployeeName) as EmployeeName,max(DepartmentName) as DepartmentName,max(RecordDate) as RecordDate,sum(LocalDuration) as LocalDuration,sum(InternalDuration) as InternalDuration,sum(HMTDuration) as HMTDuration,");
            builder.Append("sum(InternationalDuration) as InternationalDuration,sum(IPDuration) as IPDuration,sum(LocalVoiceDuration) as LocalVoiceDuration,sum(LocalInternetDuration) as LocalInternetDuration,sum(OtherDuration) as OtherDuration,sum(InsideDuration) as InsideDuration,sum(TotalDuration) as TotalDuration FROM m_calldayrecord as a ");
            builder.AppendFormat("where RecordDate = (select max(RecordDate) from m_calldayrecord as b where a.EmployeeID=b.EmployeeID {0}) GROUP BY EmployeeID,DepartmentID", str);
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Builds a one-row summary for one traffic type. The enum value picks which count,
        /// duration and charge columns are summed, and the output column names stay the same for
        /// every type, so callers can read each result the same way.
        /// </summary>
        public DataTable GetHuanbiCalculation(TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE telephoneTrafficType, string condition)
        {
            string str = string.Empty;
            // Ten branches map enum members to column sets: 本地通话 to Local, 国际IP to IP, 国际互联网 to
            // LocalInternet, 国际语音 to LocalVoice, 流动通话 to HMT, 国际通话 to International, 内部通话 to
            // Internal, 内部话务 to Inside, 其他通话 to Other, and _400_800___2F通话 to the 400800 columns.
            if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.本地通话)
            {
                // Each branch yields eleven columns. COUNTS, DURATIONS and CHARGES are sums.
                // PRECOUNTS, DURATIONSF, PREDURATIONS and PREDURATIONSF are '0', PRECHARGES is
                // '0.000', and the three SPEED columns are ''; all of these placeholders are
                // string literals.
                str = "SUM(LocalCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(LocalDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(LocalCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.国际IP)
            {
                str = "SUM(IPCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(IPDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(IPCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.国际互联网)
            {
                str = "SUM(LocalInternetCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(LocalInternetDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(LocalInternetCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.国际语音)
            {
                str = "SUM(LocalVoiceCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(LocalVoiceDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(LocalVoiceCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.流动通话)
            {
                str = "SUM(HMTCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(HMTDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(HMTCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.国际通话)
            {
                str = "SUM(InternationalCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(InternationalDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(InternationalCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.内部通话)
            {
                // 内部通话 reads the Internal columns, while 内部话务 in the next branch reads the Inside
                // columns; these are two separate column sets in the table.
                str = "SUM(InternalCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(InternalDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(InternalCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.内部话务)
            {
                str = "SUM(InsideCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(InsideDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(InsideCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE.其他通话)
            {
                str = "SUM(OtherCount) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(OtherDuration) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(OtherCharge) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            else if (telephoneTrafficType == TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE._400_800___2F通话)
            {
                // For this member the 400800 suffix comes after the kind, so Count400800,
                // Duration400800 and Charge400800 are the columns summed.
                str = "SUM(Count400800) AS COUNTS,'0' AS PRECOUNTS,'' AS COUNTSSPEED,SUM(Duration400800) AS DURATIONS,'0' AS DURATIONSF,'0' AS PREDURATIONS,'0' AS PREDURATIONSF,'' AS DURATIONSSPEED,SUM(Charge400800) AS CHARGES,'0.000' AS PRECHARGES,'' AS CHARGESSPEED";
            }
            StringBuilder builder = new StringBuilder();
            // The enum's ToString() gives the member name, which is quoted into the
            // TELEPHONETRAFFICTYPE column so each result names its own type; str fills {0}.
            // Example for 国际IP: "select '' AS RowNum,'国际IP' AS TELEPHONETRAFFICTYPE,SUM(IPCount)
            // AS COUNTS,...".
            builder.AppendFormat("select '' AS RowNum,'" + telephoneTrafficType.ToString() + "' AS TELEPHONETRAFFICTYPE,{0} FROM m_calldayrecord", str);
            // There is no GROUP BY, so the query returns one row even when nothing matches; the
            // sums in that row are then NULL.
            if (condition.Trim() != "")
            {
                builder.Append(" where " + condition);
            }
            SqlRecordset recordset = new SqlRecordset();
            recordset.Open(builder.ToString(), this.CnString);
            return recordset.DataTable;
        }

        /// <summary>
        /// Reads a single value. filedName becomes the whole select list, so it may be a column or
        /// an expression such as an aggregate, and condition, when non-empty, becomes the WHERE
        /// clause.
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("select {0} from m_calldayrecord ", filedName);
            // This tests Length, not Trim(), so a condition of only spaces still appends WHERE;
            // pass an empty string to mean no filter. A null condition throws
            // NullReferenceException.
            if (condition.Length > 0)
            {
                builder.Append(" where ");
                builder.Append(condition);
            }
            // null is passed as the parameter list because both fragments are already in the SQL
            // text. The returned object comes straight from SqlExecuter.ExecuteScalar.
            return Database.SqlExecuter.ExecuteScalar(this.CnString, builder.ToString(), null);
        }

        /// <summary>
        /// Same as GetObject(filedName, condition) with an optional ordering. orderField is the
        /// ORDER BY list without the keyword, for example "RecordDate DESC".
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("select {0} from m_calldayrecord ", filedName);
            if (condition.Length > 0)
            {
                builder.Append(" where ");
                builder.Append(condition);
            }
            // An empty orderField adds nothing. A non-empty one follows the WHERE clause, so the
            // SQL reads "select X from m_calldayrecord  where C ORDER BY F".
            if (orderField.Length > 0)
            {
                builder.Append(" ORDER BY ");
                builder.Append(orderField);
            }
            return Database.SqlExecuter.ExecuteScalar(this.CnString, builder.ToString(), null);
        }

        /// <summary>
        /// Rewrites every listed column of the row whose CallDayRecordID equals
        /// model.CallDayRecordID. It uses the same success rule as Add: a nonzero result means
        /// failure, and strReturn then carries the exception message.
        /// </summary>
        public int Update(Calldayrecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder builder = new StringBuilder();
            // The SET list holds seventy-one assignments, from InternationalCount through
            // CarryPassword. CallDirection is not assigned, so its stored value stays as it was.
            builder.Append("update m_calldayrecord set ");
            builder.Append(" InternationalCount = @InternationalCount , ");
            builder.Append(" IPCount = @IPCount , ");
            builder.Append(" LocalVoiceCount = @LocalVoiceCount , ");
            builder.Append(" LocalInternetCount = @LocalInternetCount , ");
            builder.Append(" OtherCount = @OtherCount , ");
            builder.Append(" InsideCount = @InsideCount , ");
            builder.Append(" TotalCount = @TotalCount , ");
            builder.Append(" LocalDuration = @LocalDuration , ");
            builder.Append(" InternalDuration = @InternalDuration , ");
            builder.Append(" HMTDuration = @HMTDuration , ");
            builder.Append(" DepartmentID = @DepartmentID , ");
            builder.Append(" InternationalDuration = @InternationalDuration , ");
            builder.Append(" IPDuration = @IPDuration , ");
            builder.Append(" LocalVoiceDuration = @LocalVoiceDuration , ");
            builder.Append(" LocalInternetDuration = @LocalInternetDuration , ");
            builder.Append(" OtherDuration = @OtherDuration , ");
            builder.Append(" InsideDuration = @InsideDuration , ");
            builder.Append(" TotalDuration = @TotalDuration , ");
            builder.Append(" LocalCharge = @LocalCharge , ");
            builder.Append(" InternalCharge = @InternalCharge , ");
            builder.Append(" HMTCharge = @HMTCharge , ");
            builder.Append(" EmployeeID = @EmployeeID , ");
            builder.Append(" InternationalCharge = @InternationalCharge , ");
            builder.Append(" IPCharge = @IPCharge , ");
            builder.Append(" LocalVoiceCharge = @LocalVoiceCharge , ");
            builder.Append(" LocalInternetCharge = @LocalInternetCharge , ");
            builder.Append(" OtherCharge = @OtherCharge , ");
            builder.Append(" InsideCharge = @InsideCharge , ");
            builder.Append(" TotalCharge = @TotalCharge , ");
            builder.Append(" RecordDate = @RecordDate , ");
            builder.Append(" RecordYear = @RecordYear , ");
            builder.Append(" RecordMonth = @RecordMonth , ");
            builder.Append(" ExtensionNum = @ExtensionNum , ");
            builder.Append(" One = @One , ");
            builder.Append(" Two = @Two , ");
            builder.Append(" Three = @Three , ");
            builder.Append(" Four = @Four , ");
            builder.Append(" Five = @Five , ");
            builder.Append(" Six = @Six , ");
            builder.Append(" Seven = @Seven , ");
            builder.Append(" Eight = @Eight , ");
            builder.Append(" Nine = @Nine , ");
            builder.Append(" Ten = @Ten , ");
            builder.Append(" EmployeeName = @EmployeeName , ");
            builder.Append(" Eleven = @Eleven , ");
            builder.Append(" Twelve = @Twelve , ");
            builder.Append(" Thirteen = @Thirteen , ");
            builder.Append(" Fourteen = @Fourteen , ");
            builder.Append(" Fifteen = @Fifteen , ");
            builder.Append(" Sixteen = @Sixteen , ");
            builder.Append(" Seventeen = @Seventeen , ");
            builder.Append(" Eighteen = @Eighteen , ");
            builder.Append(" Nineteen = @Nineteen , ");
            builder.Append(" Twenty = @Twenty , ");
            builder.Append(" DepartmentName = @DepartmentName , ");
            builder.Append(" TwentyOne = @TwentyOne , ");
            builder.Append(" TwentyTwo = @TwentyTwo , ");
            builder.Append(" TwentyThree = @TwentyThree , ");
            builder.Append(" TwentyFour = @TwentyFour , ");
            builder.Append(" LocalCount = @LocalCount , ");
            builder.Append(" InternalCount = @InternalCount , ");
            builder.Append(" HMTCount = @HMTCount , ");
            builder.Append(" Duration400800 = @Duration400800 , ");
            builder.Append(" Charge400800 = @Charge400800 , ");
            builder.Append(" Count400800 = @Count400800 , ");
            builder.Append(" UploadState = @UploadState , ");
            builder.Append(" SubfieldID = @SubfieldID , ");
            builder.Append(" SubfieldName = @SubfieldName , ");
            builder.Append(" PBXBrand = @PBXBrand , ");
            builder.Append(" PBXModel = @PBXModel, ");
            builder.Append(" CarryPassword = @CarryPassword ");
            // The model's id selects the row to change; if the id matches nothing, no row is
            // changed.
            builder.Append(" where CallDayRecordID=@CallDayRecordID ");
            // Parameter 0 is @CallDayRecordID, so every field below sits one index higher than in
            // Add: InternationalCount is 1 here and 0 there. The array has seventy-two entries, 0
            // to 71, ending with CarryPassword.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter("@CallDayRecordID", SqlDbType.Int, 11), new SqlParameter("@InternationalCount", SqlDbType.Int, 11), new SqlParameter("@IPCount", SqlDbType.Int, 11), new SqlParameter("@LocalVoiceCount", SqlDbType.Int, 11), new SqlParameter("@LocalInternetCount", SqlDbType.Int, 11), new SqlParameter("@OtherCount", SqlDbType.Int, 11), new SqlParameter("@InsideCount", SqlDbType.Int, 11), new SqlParameter("@TotalCount", SqlDbType.Int, 11), new SqlParameter("@LocalDuration", SqlDbType.Int, 11), new SqlParameter("@InternalDuration", SqlDbType.Int, 11), new SqlParameter("@HMTDuration", SqlDbType.Int, 11), new SqlParameter("@DepartmentID", SqlDbType.Int, 11), new SqlParameter("@InternationalDuration", SqlDbType.Int, 11), new SqlParameter("@IPDuration", SqlDbType.Int, 11), new SqlParameter("@LocalVoiceDuration", SqlDbType.Int, 11), new SqlParameter("@LocalInternetDuration", SqlDbType.Int, 11), new SqlParameter("@OtherDuration", SqlDbType.Int, 11), new SqlParameter("@InsideDuration", SqlDbType.Int, 11), new SqlParameter("@TotalDuration", SqlDbType.Int, 11), new SqlParameter("@LocalCharge", SqlDbType.Decimal, 9), new SqlParameter("@InternalCharge", SqlDbType.Decimal, 9), new SqlParameter("@HMTCharge", SqlDbType.Decimal, 9), new SqlParameter("@EmployeeID", SqlDbType.Int, 11),
                new SqlParameter("@InternationalCharge", SqlDbType.Decimal, 9), new SqlParameter("@IPCharge", SqlDbType.Decimal, 9), new SqlParameter("@LocalVoiceCharge", SqlDbType.Decimal, 9), new SqlParameter("@LocalInternetCharge", SqlDbType.Decimal, 9), new SqlParameter("@OtherCharge", SqlDbType.Decimal, 9), new SqlParameter("@InsideCharge", SqlDbType.Decimal, 9), new SqlParameter("@TotalCharge", SqlDbType.Decimal, 9), new SqlParameter("@RecordDate", SqlDbType.DateTime), new SqlParameter("@RecordYear", SqlDbType.Int, 11), new SqlParameter("@RecordMonth", SqlDbType.Int, 11), new SqlParameter("@ExtensionNum", SqlDbType.VarChar, 50), new SqlParameter("@One", SqlDbType.Int, 11), new SqlParameter("@Two", SqlDbType.Int, 11), new SqlParameter("@Three", SqlDbType.Int, 11), new SqlParameter("@Four", SqlDbType.Int, 11), new SqlParameter("@Five", SqlDbType.Int, 11), 
                new SqlParameter("@Six", SqlDbType.Int, 11), new SqlParameter("@Seven", SqlDbType.Int, 11), new SqlParameter("@Eight", SqlDbType.Int, 11), new SqlParameter("@Nine", SqlDbType.Int, 11), new SqlParameter("@Ten", SqlDbType.Int, 11), new SqlParameter("@EmployeeName", SqlDbType.VarChar, 50), new SqlParameter("@Eleven", SqlDbType.Int, 11), new SqlParameter("@Twelve", SqlDbType.Int, 11), new SqlParameter("@Thirteen", SqlDbType.Int, 11), new SqlParameter("@Fourteen", SqlDbType.Int, 11), new SqlParameter("@Fifteen", SqlDbType.Int, 11), new SqlParameter("@Sixteen", SqlDbType.Int, 11), new SqlParameter("@Seventeen", SqlDbType.Int, 11), new SqlParameter("@Eighteen", SqlDbType.Int, 11), new SqlParameter("@Nineteen", SqlDbType.Int, 11), new SqlParameter("@Twenty", SqlDbType.Int, 11), new SqlParameter("@DepartmentName", SqlDbType.VarChar, 50), 
                new SqlParameter("@TwentyOne", SqlDbType.Int, 11), new SqlParameter("@TwentyTwo", SqlDbType.Int, 11), new SqlParameter("@TwentyThree", SqlDbType.Int, 11), new SqlParameter("@TwentyFour", SqlDbType.Int, 11), new SqlParameter("@LocalCount", SqlDbType.Int, 11), new SqlParameter("@InternalCount", SqlDbType.Int, 11), new SqlParameter("@HMTCount", SqlDbType.Int, 11), new SqlParameter("@Duration400800", SqlDbType.Int, 11), new SqlParameter("@Charge400800", SqlDbType.Decimal, 9), new SqlParameter("@Count400800", SqlDbType.Int, 11), new SqlParameter("@UploadState", SqlDbType.Int, 11), new SqlParameter("@SubfieldID", SqlDbType.VarChar, 50), new SqlParameter("@SubfieldName", SqlDbType.VarChar, 50), new SqlParameter("@PBXBrand", SqlDbType.VarChar, 50), new SqlParameter("@PBXModel", SqlDbType.VarChar, 50), new SqlParameter("@CarryPassword", SqlDbType.VarChar, 50)
             };
            // The id also passes through ConvertEmptyOrNull, like every other field.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallDayRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCount);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.IPCount);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCount);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCount);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.OtherCount);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.InsideCount);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TotalCount);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.LocalDuration);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.InternalDuration);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.HMTDuration);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.InternationalDuration);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IPDuration);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceDuration);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetDuration);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.OtherDuration);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.InsideDuration);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.TotalDuration);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.LocalCharge);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.InternalCharge);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.HMTCharge);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeID);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.InternationalCharge);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.IPCharge);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.LocalVoiceCharge);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.LocalInternetCharge);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.OtherCharge);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.InsideCharge);
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.TotalCharge);
            parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
            parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.RecordYear);
            parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.RecordMonth);
            parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.One);
            parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.Two);
            parameters[36].Value = CommValidate.ConvertEmptyOrNull(model.Three);
            parameters[37].Value = CommValidate.ConvertEmptyOrNull(model.Four);
            parameters[38].Value = CommValidate.ConvertEmptyOrNull(model.Five);
            parameters[39].Value = CommValidate.ConvertEmptyOrNull(model.Six);
            parameters[40].Value = CommValidate.ConvertEmptyOrNull(model.Seven);
            parameters[41].Value = CommValidate.ConvertEmptyOrNull(model.Eight);
            parameters[42].Value = CommValidate.ConvertEmptyOrNull(model.Nine);
            parameters[43].Value = CommValidate.ConvertEmptyOrNull(model.Ten);
            parameters[44].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[45].Value = CommValidate.ConvertEmptyOrNull(model.Eleven);
            parameters[46].Value = CommValidate.ConvertEmptyOrNull(model.Twelve);
            parameters[47].Value = CommValidate.ConvertEmptyOrNull(model.Thirteen);
            parameters[48].Value = CommValidate.ConvertEmptyOrNull(model.Fourteen);
            parameters[49].Value = CommValidate.ConvertEmptyOrNull(model.Fifteen);
            parameters[50].Value = CommValidate.ConvertEmptyOrNull(model.Sixteen);
            parameters[51].Value = CommValidate.ConvertEmptyOrNull(model.Seventeen);
            parameters[52].Value = CommValidate.ConvertEmptyOrNull(model.Eighteen);
            parameters[53].Value = CommValidate.ConvertEmptyOrNull(model.Nineteen);
            parameters[54].Value = CommValidate.ConvertEmptyOrNull(model.Twenty);
            parameters[55].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[56].Value = CommValidate.ConvertEmptyOrNull(model.TwentyOne);
            parameters[57].Value = CommValidate.ConvertEmptyOrNull(model.TwentyTwo);
            parameters[58].Value = CommValidate.ConvertEmptyOrNull(model.TwentyThree);
            parameters[59].Value = CommValidate.ConvertEmptyOrNull(model.TwentyFour);
            parameters[60].Value = CommValidate.ConvertEmptyOrNull(model.LocalCount);
            parameters[61].Value = CommValidate.ConvertEmptyOrNull(model.InternalCount);
            parameters[62].Value = CommValidate.ConvertEmptyOrNull(model.HMTCount);
            parameters[63].Value = CommValidate.ConvertEmptyOrNull(model.Duration400800);
            parameters[64].Value = CommValidate.ConvertEmptyOrNull(model.Charge400800);
            parameters[65].Value = CommValidate.ConvertEmptyOrNull(model.Count400800);
            parameters[66].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[67].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[68].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[69].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[70].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            // CarryPassword at index 71 is the last bound value; there is no parameter for
            // CallDirection.
            parameters[71].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            int num = Database.SqlExecuter.ExecuteSQL(this.CnString, builder.ToString(), parameters);
            if (num != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return num;
        }

        /// <summary>
        /// Writes rent values into the PBXBrand and PBXModel columns of every row matching
        /// strWhere. EMonthlyRent goes to PBXBrand only when it is zero or more, while DMonthlyRent
        /// always goes to PBXModel. These are the columns the _Monthly reports read back as
        /// MonthlyRent.
        /// </summary>
        public int Update_Monthly(string strWhere, decimal EMonthlyRent,decimal DMonthlyRent, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder builder = new StringBuilder();
            builder.Append("update m_calldayrecord set ");
            // A negative EMonthlyRent leaves PBXBrand untouched. The PBXBrand fragment ends with a
            // comma because the PBXModel assignment always follows it.
            if (EMonthlyRent >= 0)
            {
                // Both values are formatted into quoted SQL literals using the current culture.
                // Example: EMonthlyRent 25.5 and DMonthlyRent 100 give "update m_calldayrecord set
                // PBXBrand='25.5',  PBXModel='100' where ..."; with EMonthlyRent -1 the PBXBrand
                // part is absent.
                builder.AppendFormat(" PBXBrand='{0}', ", EMonthlyRent);
            }
            builder.AppendFormat(" PBXModel='{0}' ", DMonthlyRent);
            // strWhere always follows a WHERE keyword; unlike Delete, there is no branch without
            // it, so callers must pass a predicate such as "DepartmentID=5".
            builder.AppendFormat("where {0}", strWhere);
            // No parameters are bound because the values and the filter are already text in the
            // statement. The result code is handled the same way as in Add.
            int num = Database.SqlExecuter.ExecuteSQL(this.CnString, builder.ToString());
            if (num != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return num;
        }

        /// <summary>
        /// The connection string passed to every Database helper call. Get and set go straight to
        /// _CnString without validation, so a new value takes effect on the next call.
        /// </summary>
        public string CnString
        {
            get
            {
                return this._CnString;
            }
            set
            {
                this._CnString = value;
            }
        }
    }
}
