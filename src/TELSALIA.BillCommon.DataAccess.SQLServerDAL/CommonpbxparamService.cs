/*
 * Reads and writes rows of the SQL Server table d_commonpbxparam and maps each row to a
 * Commonpbxparam model with the integer key CommonPbxParamID and 53 text columns. Three of those
 * columns hold the yes/no flags CallinBill, CalloutBill and InlineBill as the strings 是 and 否. Add
 * and Update bind model properties to named SqlParameters and run them through SqlExecuter.
 * GetModel reads one row back through SqlDatabase, and AddCommonPbxParam chains GetModel with an
 * insert to duplicate a row under a new identity. Delete, GetObject and GetDataTable append
 * caller-written condition text after "where", and the write methods report failure through an out
 * string taken from SqlExecuter.LastException.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Database;
using System.Data.SqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 数据访问类:Commonpbxparam
    /// </summary>
    public class CommonpbxparamService : ICommonpbxparamService
    {
        /// <summary>
        /// Connection string handed to every database call in this class; it is the only state the
        /// instance keeps between calls.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// Plain read/write access to the connection string with no checks, so it can be replaced
        /// between calls and the next call uses the new value.
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        /// <summary>
        /// Leaves _CnString null, so CnString has to be assigned through the property before any
        /// data method is called, because each one passes it straight to the database helpers.
        /// </summary>
        public CommonpbxparamService() { }
        /// <summary>
        /// Stores the connection string as given; no connection is opened here, and each method
        /// opens its own through the helper it calls.
        /// </summary>
        public CommonpbxparamService(string CnString)
        {
            _CnString = CnString;
        }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="strReturn">返回的错误信息，成功则该值为空字符串</param>
        /// <param name="model">用于插入记录的对象</param>
        /// <returns>int:返回执行是否成功</returns>
        public int Add(Commonpbxparam model, out string strReturn)
        {
            // An out parameter must be assigned on every path; starting it empty means the success
            // path returns an empty message, matching the documented contract.
            strReturn = string.Empty;
            // The column list and the placeholder list must keep the same count and order, because
            // an insert pairs columns with values by position: there are 53 columns and 53
            // placeholders, and adding a column means adding it at the same spot in both lists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_commonpbxparam(");
            strSql.Append("TargetLocation,PasswordLocation,RepairTag,CalloutnumLocation,CalloutnumTag,CallinBill,CallinTagLocation,CallinTag,CalloutBill,CalloutTagLocation,UselessRows,CalloutTag,InlineBill,InlineTagLocation,InlineTag,OutFlashTagLocation,OutFlashTag,InFlashTagLocation,InFlashTag,OutConferenceTagLocation,OutConferenceTag,CallinLocation,InConferenceTagLocation,InConferenceTag,OutNotreceiveTagLocation,OutNotreceiveTag,InNotreceiveTagLocation,InNotreceiveTag,BillIDLocation,FeedbackStr,YearLocation,MonthLacation,CalloutLocation,DayLocation,StartHourLocation,StartMinuteLocation,StartSecondLocation,StartAmpmLocation,EndHourLocation,EndMinuteLocation,EndSecondLocation,EndAmpmLocation,CallHourLocation,OutExtLocation,CallMinuteLocation,CallSecondLocation,SecondFactor,AmTag,PmTag,InExtLocation,OutTrunkLocation,InTrunkLocation,InLineLocation");
            strSql.Append(") values (");
            strSql.Append("@TargetLocation,@PasswordLocation,@RepairTag,@CalloutnumLocation,@CalloutnumTag,@CallinBill,@CallinTagLocation,@CallinTag,@CalloutBill,@CalloutTagLocation,@UselessRows,@CalloutTag,@InlineBill,@InlineTagLocation,@InlineTag,@OutFlashTagLocation,@OutFlashTag,@InFlashTagLocation,@InFlashTag,@OutConferenceTagLocation,@OutConferenceTag,@CallinLocation,@InConferenceTagLocation,@InConferenceTag,@OutNotreceiveTagLocation,@OutNotreceiveTag,@InNotreceiveTagLocation,@InNotreceiveTag,@BillIDLocation,@FeedbackStr,@YearLocation,@MonthLacation,@CalloutLocation,@DayLocation,@StartHourLocation,@StartMinuteLocation,@StartSecondLocation,@StartAmpmLocation,@EndHourLocation,@EndMinuteLocation,@EndSecondLocation,@EndAmpmLocation,@CallHourLocation,@OutExtLocation,@CallMinuteLocation,@CallSecondLocation,@SecondFactor,@AmTag,@PmTag,@InExtLocation,@OutTrunkLocation,@InTrunkLocation,@InLineLocation");
            strSql.Append(") ");
            // Each parameter is matched to its placeholder by name, so the order of this array
            // does not change the SQL; it matters only for the index-based Value assignments
            // below. Every parameter is VarChar of 50 except @UselessRows, which allows 500.
            SqlParameter[] parameters = {
					new SqlParameter("@TargetLocation", SqlDbType.VarChar,50),
					new SqlParameter("@PasswordLocation", SqlDbType.VarChar,50),
					new SqlParameter("@RepairTag", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutnumLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutnumTag", SqlDbType.VarChar,50),
					new SqlParameter("@CallinBill", SqlDbType.VarChar,50),
					new SqlParameter("@CallinTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallinTag", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutBill", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@UselessRows", SqlDbType.VarChar,500),
					new SqlParameter("@CalloutTag", SqlDbType.VarChar,50),
					new SqlParameter("@InlineBill", SqlDbType.VarChar,50),
					new SqlParameter("@InlineTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InlineTag", SqlDbType.VarChar,50),
					new SqlParameter("@OutFlashTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutFlashTag", SqlDbType.VarChar,50),
					new SqlParameter("@InFlashTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InFlashTag", SqlDbType.VarChar,50),
					new SqlParameter("@OutConferenceTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutConferenceTag", SqlDbType.VarChar,50),
					new SqlParameter("@CallinLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InConferenceTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InConferenceTag", SqlDbType.VarChar,50),
					new SqlParameter("@OutNotreceiveTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutNotreceiveTag", SqlDbType.VarChar,50),
					new SqlParameter("@InNotreceiveTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InNotreceiveTag", SqlDbType.VarChar,50),
					new SqlParameter("@BillIDLocation", SqlDbType.VarChar,50),
					new SqlParameter("@FeedbackStr", SqlDbType.VarChar,50),
					new SqlParameter("@YearLocation", SqlDbType.VarChar,50),
					new SqlParameter("@MonthLacation", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutLocation", SqlDbType.VarChar,50),
					new SqlParameter("@DayLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartHourLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartMinuteLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartSecondLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartAmpmLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndHourLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndMinuteLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndSecondLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndAmpmLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallHourLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutExtLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallMinuteLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallSecondLocation", SqlDbType.VarChar,50),
					new SqlParameter("@SecondFactor", SqlDbType.VarChar,50),
					new SqlParameter("@AmTag", SqlDbType.VarChar,50),
					new SqlParameter("@PmTag", SqlDbType.VarChar,50),
					new SqlParameter("@InExtLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutTrunkLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InTrunkLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InLineLocation", SqlDbType.VarChar,50)};
            // Values are bound by array index, so parameters[0] is @TargetLocation, parameters[1]
            // is @PasswordLocation and so on down to parameters[52] for @InLineLocation; inserting
            // or removing an entry in the array above shifts every later index and would put a
            // property under the wrong name.
            parameters[0].Value = model.Target_location;
            parameters[1].Value = model.Password_lacation;
            parameters[2].Value = model.Repair_tag;
            parameters[3].Value = model.Calloutnum_location;
            parameters[4].Value = model.Calloutnum_tag;
            // The bool Callin_bill is stored as text: true becomes "是" and false becomes "否".
            // GetModel turns it back by comparing with "是", so this pair of strings must stay in
            // step with that comparison.
            parameters[5].Value = model.Callin_bill ? "是" : "否";
            parameters[6].Value = model.Callin_tag_location;
            parameters[7].Value = model.Callin_tag;
            parameters[8].Value = model.Callout_bill ? "是" : "否";
            parameters[9].Value = model.Callout_tag_location;
            // UselessRows is bound to the one 500-character parameter in this array; all other
            // strings are declared with a size of 50.
            parameters[10].Value = model.Useless_rows;
            parameters[11].Value = model.Callout_tag;
            parameters[12].Value = model.Inline_bill? "是": "否";
            parameters[13].Value = model.Inline_tag_location;
            parameters[14].Value = model.Inline_tag;
            parameters[15].Value = model.Out_Flash_tag_location;
            parameters[16].Value = model.Out_Flash_tag;
            parameters[17].Value = model.In_Flash_tag_location;
            parameters[18].Value = model.In_Flash_tag;
            parameters[19].Value = model.Out_Conference_tag_location;
            parameters[20].Value = model.Out_Conference_tag;
            parameters[21].Value = model.Callin_location;
            parameters[22].Value = model.In_Conference_tag_location;
            parameters[23].Value = model.In_Conference_tag;
            parameters[24].Value = model.Out_NotReceive_tag_location;
            parameters[25].Value = model.Out_NotReceive_tag;
            parameters[26].Value = model.In_NotReceive_tag_location;
            parameters[27].Value = model.In_NotReceive_tag;
            parameters[28].Value = model.Bill_id_location;
            parameters[29].Value = model.Feedback_str;
            parameters[30].Value = model.Year_location;
            parameters[31].Value = model.Month_location;
            parameters[32].Value = model.Callout_location;
            parameters[33].Value = model.Day_location;
            parameters[34].Value = model.Start_hour_location;
            parameters[35].Value = model.Start_minute_location;
            parameters[36].Value = model.Start_second_location;
            parameters[37].Value = model.Start_ampm_location;
            parameters[38].Value = model.End_hour_location;
            parameters[39].Value = model.End_minute_location;
            parameters[40].Value = model.End_second_location;
            parameters[41].Value = model.End_ampm_location;
            parameters[42].Value = model.Call_hour_location;
            parameters[43].Value = model.Out_ext_location;
            parameters[44].Value = model.Call_minute_location;
            parameters[45].Value = model.Call_second_location;
            parameters[46].Value = model.Second_factor;
            parameters[47].Value = model.AmTag;
            parameters[48].Value = model.PmTag;
            parameters[49].Value = model.In_ext_location;
            parameters[50].Value = model.Out_Trunk_location;
            parameters[51].Value = model.In_Trunk_location;
            parameters[52].Value = model.Inline_location;

            // The statement runs with the connection string first, then the SQL, then the
            // parameters; the integer result is passed back unchanged as this method's return
            // value.
            int res = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // The code treats 0 as success and any other number as a failure of the statement.
            if (res != 0)
            {
                // On failure the message of the exception that SqlExecuter kept from the last call
                // is copied out, so the caller gets both the nonzero code and readable text.
                strReturn = SqlExecuter.LastException.Message;
            }
            // Callers test this against 0; the number itself is whatever SqlExecuter.ExecuteSQL
            // reported.
            return res;
        }
        /// <summary>
        /// 复制一条已有数据并插入为新记录
        /// </summary>
        /// <returns>int:返回新记录的标识，记录不存在则返回-1</returns>
        public int AddCommonPbxParam(int CommonPbxParamID, out string strReturn)
        {
            // Also stays empty on the -1 path below, so a caller tells a missing source row apart
            // from a database error by the return value, not by the message.
            strReturn = string.Empty;

            // Loads the source row through GetModel, which runs its own query and closes its
            // reader before the insert below starts; the read and the insert are two separate
            // commands.
            Commonpbxparam model = this.GetModel(CommonPbxParamID);
            if (model != null)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("insert into d_commonpbxparam(");
                // CommonPbxParamID is left out of the column list, so the copy does not reuse the
                // source key and the database assigns a new one.
                strSql.Append("TargetLocation,PasswordLocation,RepairTag,CalloutnumLocation,CalloutnumTag,CallinBill,CallinTagLocation,CallinTag,CalloutBill,CalloutTagLocation,UselessRows,CalloutTag,InlineBill,InlineTagLocation,InlineTag,OutFlashTagLocation,OutFlashTag,InFlashTagLocation,InFlashTag,OutConferenceTagLocation,OutConferenceTag,CallinLocation,InConferenceTagLocation,InConferenceTag,OutNotreceiveTagLocation,OutNotreceiveTag,InNotreceiveTagLocation,InNotreceiveTag,BillIDLocation,FeedbackStr,YearLocation,MonthLacation,CalloutLocation,DayLocation,StartHourLocation,StartMinuteLocation,StartSecondLocation,StartAmpmLocation,EndHourLocation,EndMinuteLocation,EndSecondLocation,EndAmpmLocation,CallHourLocation,OutExtLocation,CallMinuteLocation,CallSecondLocation,SecondFactor,AmTag,PmTag,InExtLocation,OutTrunkLocation,InTrunkLocation,InLineLocation");
                strSql.Append(") values (");
                strSql.Append("@TargetLocation,@PasswordLocation,@RepairTag,@CalloutnumLocation,@CalloutnumTag,@CallinBill,@CallinTagLocation,@CallinTag,@CalloutBill,@CalloutTagLocation,@UselessRows,@CalloutTag,@InlineBill,@InlineTagLocation,@InlineTag,@OutFlashTagLocation,@OutFlashTag,@InFlashTagLocation,@InFlashTag,@OutConferenceTagLocation,@OutConferenceTag,@CallinLocation,@InConferenceTagLocation,@InConferenceTag,@OutNotreceiveTagLocation,@OutNotreceiveTag,@InNotreceiveTagLocation,@InNotreceiveTag,@BillIDLocation,@FeedbackStr,@YearLocation,@MonthLacation,@CalloutLocation,@DayLocation,@StartHourLocation,@StartMinuteLocation,@StartSecondLocation,@StartAmpmLocation,@EndHourLocation,@EndMinuteLocation,@EndSecondLocation,@EndAmpmLocation,@CallHourLocation,@OutExtLocation,@CallMinuteLocation,@CallSecondLocation,@SecondFactor,@AmTag,@PmTag,@InExtLocation,@OutTrunkLocation,@InTrunkLocation,@InLineLocation");
                // Appending SELECT @@IDENTITY in the same batch makes the batch return the
                // identity value produced by the insert, which ExecuteScalar below reads back as
                // the new row's key.
                strSql.Append(");SELECT @@IDENTITY ");

                // Same 53 names, order and sizes as the array in Add, declared here as NVarChar,
                // with @UselessRows again the only 500-character entry.
                SqlParameter[] parameters = {
					new SqlParameter("@TargetLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@PasswordLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@RepairTag", SqlDbType.NVarChar,50),
					new SqlParameter("@CalloutnumLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@CalloutnumTag", SqlDbType.NVarChar,50),
					new SqlParameter("@CallinBill", SqlDbType.NVarChar,50),
					new SqlParameter("@CallinTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@CallinTag", SqlDbType.NVarChar,50),
					new SqlParameter("@CalloutBill", SqlDbType.NVarChar,50),
					new SqlParameter("@CalloutTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@UselessRows", SqlDbType.NVarChar,500),
					new SqlParameter("@CalloutTag", SqlDbType.NVarChar,50),
					new SqlParameter("@InlineBill", SqlDbType.NVarChar,50),
					new SqlParameter("@InlineTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@InlineTag", SqlDbType.NVarChar,50),
					new SqlParameter("@OutFlashTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@OutFlashTag", SqlDbType.NVarChar,50),
					new SqlParameter("@InFlashTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@InFlashTag", SqlDbType.NVarChar,50),
					new SqlParameter("@OutConferenceTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@OutConferenceTag", SqlDbType.NVarChar,50),
					new SqlParameter("@CallinLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@InConferenceTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@InConferenceTag", SqlDbType.NVarChar,50),
					new SqlParameter("@OutNotreceiveTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@OutNotreceiveTag", SqlDbType.NVarChar,50),
					new SqlParameter("@InNotreceiveTagLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@InNotreceiveTag", SqlDbType.NVarChar,50),
					new SqlParameter("@BillIDLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@FeedbackStr", SqlDbType.NVarChar,50),
					new SqlParameter("@YearLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@MonthLacation", SqlDbType.NVarChar,50),
					new SqlParameter("@CalloutLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@DayLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@StartHourLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@StartMinuteLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@StartSecondLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@StartAmpmLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@EndHourLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@EndMinuteLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@EndSecondLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@EndAmpmLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@CallHourLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@OutExtLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@CallMinuteLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@CallSecondLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@SecondFactor", SqlDbType.NVarChar,50),
					new SqlParameter("@AmTag", SqlDbType.NVarChar,50),
					new SqlParameter("@PmTag", SqlDbType.NVarChar,50),
					new SqlParameter("@InExtLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@OutTrunkLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@InTrunkLocation", SqlDbType.NVarChar,50),
					new SqlParameter("@InLineLocation", SqlDbType.NVarChar,50)};
                // Positional binding as in Add: index 0 is @TargetLocation and index 52 is
                // @InLineLocation. Every value comes from the model GetModel just filled, so a
                // column that was NULL or empty in the source row is written with whatever that
                // property held after the model was constructed.
                parameters[0].Value = model.Target_location;
                parameters[1].Value = model.Password_lacation;
                parameters[2].Value = model.Repair_tag;
                parameters[3].Value = model.Calloutnum_location;
                parameters[4].Value = model.Calloutnum_tag;
                // The flags go through a bool round trip. Example: a source CallinBill of "是"
                // reads back as true and is written as "是", while any other stored text, such as
                // "Y", reads back as false and is written as "否".
                parameters[5].Value = model.Callin_bill ? "是" : "否";
                parameters[6].Value = model.Callin_tag_location;
                parameters[7].Value = model.Callin_tag;
                parameters[8].Value = model.Callout_bill ? "是" : "否";
                parameters[9].Value = model.Callout_tag_location;
                parameters[10].Value = model.Useless_rows;
                parameters[11].Value = model.Callout_tag;
                parameters[12].Value = model.Inline_bill ? "是" : "否";
                parameters[13].Value = model.Inline_tag_location;
                parameters[14].Value = model.Inline_tag;
                parameters[15].Value = model.Out_Flash_tag_location;
                parameters[16].Value = model.Out_Flash_tag;
                parameters[17].Value = model.In_Flash_tag_location;
                parameters[18].Value = model.In_Flash_tag;
                parameters[19].Value = model.Out_Conference_tag_location;
                parameters[20].Value = model.Out_Conference_tag;
                parameters[21].Value = model.Callin_location;
                parameters[22].Value = model.In_Conference_tag_location;
                parameters[23].Value = model.In_Conference_tag;
                parameters[24].Value = model.Out_NotReceive_tag_location;
                parameters[25].Value = model.Out_NotReceive_tag;
                parameters[26].Value = model.In_NotReceive_tag_location;
                parameters[27].Value = model.In_NotReceive_tag;
                parameters[28].Value = model.Bill_id_location;
                parameters[29].Value = model.Feedback_str;
                parameters[30].Value = model.Year_location;
                parameters[31].Value = model.Month_location;
                parameters[32].Value = model.Callout_location;
                parameters[33].Value = model.Day_location;
                parameters[34].Value = model.Start_hour_location;
                parameters[35].Value = model.Start_minute_location;
                parameters[36].Value = model.Start_second_location;
                parameters[37].Value = model.Start_ampm_location;
                parameters[38].Value = model.End_hour_location;
                parameters[39].Value = model.End_minute_location;
                parameters[40].Value = model.End_second_location;
                parameters[41].Value = model.End_ampm_location;
                parameters[42].Value = model.Call_hour_location;
                parameters[43].Value = model.Out_ext_location;
                parameters[44].Value = model.Call_minute_location;
                parameters[45].Value = model.Call_second_location;
                parameters[46].Value = model.Second_factor;
                parameters[47].Value = model.AmTag;
                parameters[48].Value = model.PmTag;
                parameters[49].Value = model.In_ext_location;
                parameters[50].Value = model.Out_Trunk_location;
                parameters[51].Value = model.In_Trunk_location;
                parameters[52].Value = model.Inline_location;

                // ExecuteScalar returns the first column of the first row of the batch, which here
                // is the identity value selected after the insert.
                object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
                // Starts at 0 so that a null scalar counts as a failure in the check below instead
                // of passing for a key.
                int result = 0;
                if (obj != null)
                {
                    // SQL Server returns @@IDENTITY as a numeric value, which comes back as a
                    // decimal; Convert.ToInt32 turns it into an int, for example 42m becomes 42.
                    result = Convert.ToInt32(obj);
                }

                // Any key of 0 or less, including the null-scalar case, is treated as a failed
                // insert and the message is taken from SqlExecuter.LastException.
                if (result <= 0)
                {
                    strReturn = SqlExecuter.LastException.Message;
                }
                return result;
            }
            else
            {
                // Returned when GetModel found no row for CommonPbxParamID; no insert is attempted
                // in this case.
                return -1;
            }
        }

        /// <summary>
        /// 将参数中的空字符串或NULL值转化为DBNull.Vaule;
        /// </summary>
        ///<param name="obj">object obj,传入的对象</param>
        ///<returns>如果为NULL或空字符串则返回DBNull.Vaule，否则返回原来的对象</returns>
        private object ConvertEmptyOrNull(object obj)
        {
            // Tests the object's string form, so for example null and "" both give DBNull.Value,
            // while "   " and the integer 0 (whose string is "0") are returned unchanged because
            // their text is not empty.
            if (obj == null || String.IsNullOrEmpty(obj.ToString()))
            {
                return DBNull.Value;
            }

            // The same object is returned as passed in, with no conversion.
            return obj;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="strReturn">返回的错误信息，成功则该值为空字符串</param>
        /// <param name="model">用于更新记录的对象</param>
        /// <returns>int:返回执行是否成功</returns>
        public int Update(Commonpbxparam model, out string strReturn)
        {
            // Empty on success, as in Add; only the failure branch below overwrites it.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_commonpbxparam set ");
            // Each SET clause ends with " , " to separate it from the next; when adding a column,
            // keep this separator on every clause except the last one.
            strSql.Append("TargetLocation = @TargetLocation , ");
            strSql.Append("PasswordLocation = @PasswordLocation , ");
            strSql.Append("RepairTag = @RepairTag , ");
            strSql.Append("CalloutnumLocation = @CalloutnumLocation , ");
            strSql.Append("CalloutnumTag = @CalloutnumTag , ");
            strSql.Append("CallinBill = @CallinBill , ");
            strSql.Append("CallinTagLocation = @CallinTagLocation , ");
            strSql.Append("CallinTag = @CallinTag , ");
            strSql.Append("CalloutBill = @CalloutBill , ");
            strSql.Append("CalloutTagLocation = @CalloutTagLocation , ");
            strSql.Append("UselessRows = @UselessRows , ");
            strSql.Append("CalloutTag = @CalloutTag , ");
            strSql.Append("InlineBill = @InlineBill , ");
            strSql.Append("InlineTagLocation = @InlineTagLocation , ");
            strSql.Append("InlineTag = @InlineTag , ");
            strSql.Append("OutFlashTagLocation = @OutFlashTagLocation , ");
            strSql.Append("OutFlashTag = @OutFlashTag , ");
            strSql.Append("InFlashTagLocation = @InFlashTagLocation , ");
            strSql.Append("InFlashTag = @InFlashTag , ");
            strSql.Append("OutConferenceTagLocation = @OutConferenceTagLocation , ");
            strSql.Append("OutConferenceTag = @OutConferenceTag , ");
            strSql.Append("CallinLocation = @CallinLocation , ");
            strSql.Append("InConferenceTagLocation = @InConferenceTagLocation , ");
            strSql.Append("InConferenceTag = @InConferenceTag , ");
            strSql.Append("OutNotreceiveTagLocation = @OutNotreceiveTagLocation , ");
            strSql.Append("OutNotreceiveTag = @OutNotreceiveTag , ");
            strSql.Append("InNotreceiveTagLocation = @InNotreceiveTagLocation , ");
            strSql.Append("InNotreceiveTag = @InNotreceiveTag , ");
            strSql.Append("BillIDLocation = @BillIDLocation , ");
            strSql.Append("FeedbackStr = @FeedbackStr , ");
            strSql.Append("YearLocation = @YearLocation , ");
            strSql.Append("MonthLacation = @MonthLacation , ");
            strSql.Append("CalloutLocation = @CalloutLocation , ");
            strSql.Append("DayLocation = @DayLocation , ");
            strSql.Append("StartHourLocation = @StartHourLocation , ");
            strSql.Append("StartMinuteLocation = @StartMinuteLocation , ");
            strSql.Append("StartSecondLocation = @StartSecondLocation , ");
            strSql.Append("StartAmpmLocation = @StartAmpmLocation , ");
            strSql.Append("EndHourLocation = @EndHourLocation , ");
            strSql.Append("EndMinuteLocation = @EndMinuteLocation , ");
            strSql.Append("EndSecondLocation = @EndSecondLocation , ");
            strSql.Append("EndAmpmLocation = @EndAmpmLocation , ");
            strSql.Append("CallHourLocation = @CallHourLocation , ");
            strSql.Append("OutExtLocation = @OutExtLocation , ");
            strSql.Append("CallMinuteLocation = @CallMinuteLocation , ");
            strSql.Append("CallSecondLocation = @CallSecondLocation , ");
            strSql.Append("SecondFactor = @SecondFactor , ");
            strSql.Append("AmTag = @AmTag , ");
            strSql.Append("PmTag = @PmTag , ");
            strSql.Append("InExtLocation = @InExtLocation , ");
            strSql.Append("OutTrunkLocation = @OutTrunkLocation , ");
            strSql.Append("InTrunkLocation = @InTrunkLocation , ");
            // The last clause has no trailing comma, because a comma before the where keyword
            // would make the statement invalid.
            strSql.Append("InLineLocation = @InLineLocation  ");
            // Limits the update to the row whose key equals @CommonPbxParamID, which is bound from
            // model.CommonPbxParamID at index 0.
            strSql.Append(" where CommonPbxParamID=@CommonPbxParamID ");
            // Unlike Add, the key parameter comes first, and the tag columns (RepairTag,
            // CalloutnumTag, CallinTag, CalloutTag, InlineTag and the flash, conference and
            // not-receive tags) are declared with a size of 500 while location columns stay at 50.
            SqlParameter[] parameters = {
					new SqlParameter("@CommonPbxParamID", SqlDbType.Int,11),
					new SqlParameter("@TargetLocation", SqlDbType.VarChar,50),
					new SqlParameter("@PasswordLocation", SqlDbType.VarChar,50),
					new SqlParameter("@RepairTag", SqlDbType.VarChar,500),
					new SqlParameter("@CalloutnumLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutnumTag", SqlDbType.VarChar,500),
					new SqlParameter("@CallinBill", SqlDbType.VarChar,50),
					new SqlParameter("@CallinTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallinTag", SqlDbType.VarChar,500),
					new SqlParameter("@CalloutBill", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@UselessRows", SqlDbType.VarChar,500),
					new SqlParameter("@CalloutTag", SqlDbType.VarChar,500),
					new SqlParameter("@InlineBill", SqlDbType.VarChar,50),
					new SqlParameter("@InlineTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InlineTag", SqlDbType.VarChar,500),
					new SqlParameter("@OutFlashTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutFlashTag", SqlDbType.VarChar,500),
					new SqlParameter("@InFlashTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InFlashTag", SqlDbType.VarChar,500),
					new SqlParameter("@OutConferenceTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutConferenceTag", SqlDbType.VarChar,500),
					new SqlParameter("@CallinLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InConferenceTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InConferenceTag", SqlDbType.VarChar,500),
					new SqlParameter("@OutNotreceiveTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutNotreceiveTag", SqlDbType.VarChar,500),
					new SqlParameter("@InNotreceiveTagLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InNotreceiveTag", SqlDbType.VarChar,500),
					new SqlParameter("@BillIDLocation", SqlDbType.VarChar,50),
					new SqlParameter("@FeedbackStr", SqlDbType.VarChar,50),
					new SqlParameter("@YearLocation", SqlDbType.VarChar,50),
					new SqlParameter("@MonthLacation", SqlDbType.VarChar,50),
					new SqlParameter("@CalloutLocation", SqlDbType.VarChar,50),
					new SqlParameter("@DayLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartHourLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartMinuteLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartSecondLocation", SqlDbType.VarChar,50),
					new SqlParameter("@StartAmpmLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndHourLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndMinuteLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndSecondLocation", SqlDbType.VarChar,50),
					new SqlParameter("@EndAmpmLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallHourLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutExtLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallMinuteLocation", SqlDbType.VarChar,50),
					new SqlParameter("@CallSecondLocation", SqlDbType.VarChar,50),
					new SqlParameter("@SecondFactor", SqlDbType.VarChar,50),
					new SqlParameter("@AmTag", SqlDbType.VarChar,50),
					new SqlParameter("@PmTag", SqlDbType.VarChar,50),
					new SqlParameter("@InExtLocation", SqlDbType.VarChar,50),
					new SqlParameter("@OutTrunkLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InTrunkLocation", SqlDbType.VarChar,50),
					new SqlParameter("@InLineLocation", SqlDbType.VarChar,50)};
            // Because the key takes index 0, every model property sits one index higher than in
            // Add. For example, Callin_bill is parameters[6] here but parameters[5] in Add, so
            // code copied between the two methods has to be shifted by one.
            parameters[0].Value = model.CommonPbxParamID;
            parameters[1].Value = model.Target_location;
            parameters[2].Value = model.Password_lacation;
            parameters[3].Value = model.Repair_tag;
            parameters[4].Value = model.Calloutnum_location;
            parameters[5].Value = model.Calloutnum_tag;
            // Same 是/否 encoding as in Add, so GetModel decodes an updated row the same way as an
            // inserted one.
            parameters[6].Value = model.Callin_bill ? "是" : "否";
            parameters[7].Value = model.Callin_tag_location;
            parameters[8].Value = model.Callin_tag;
            parameters[9].Value = model.Callout_bill ? "是" : "否";
            parameters[10].Value = model.Callout_tag_location;
            parameters[11].Value = model.Useless_rows;
            parameters[12].Value = model.Callout_tag;
            parameters[13].Value = model.Inline_bill ? "是" : "否";
            parameters[14].Value = model.Inline_tag_location;
            parameters[15].Value = model.Inline_tag;
            parameters[16].Value = model.Out_Flash_tag_location;
            parameters[17].Value = model.Out_Flash_tag;
            parameters[18].Value = model.In_Flash_tag_location;
            parameters[19].Value = model.In_Flash_tag;
            parameters[20].Value = model.Out_Conference_tag_location;
            parameters[21].Value = model.Out_Conference_tag;
            parameters[22].Value = model.Callin_location;
            parameters[23].Value = model.In_Conference_tag_location;
            parameters[24].Value = model.In_Conference_tag;
            parameters[25].Value = model.Out_NotReceive_tag_location;
            parameters[26].Value = model.Out_NotReceive_tag;
            parameters[27].Value = model.In_NotReceive_tag_location;
            parameters[28].Value = model.In_NotReceive_tag;
            parameters[29].Value = model.Bill_id_location;
            parameters[30].Value = model.Feedback_str;
            parameters[31].Value = model.Year_location;
            parameters[32].Value = model.Month_location;
            parameters[33].Value = model.Callout_location;
            parameters[34].Value = model.Day_location;
            parameters[35].Value = model.Start_hour_location;
            parameters[36].Value = model.Start_minute_location;
            parameters[37].Value = model.Start_second_location;
            parameters[38].Value = model.Start_ampm_location;
            parameters[39].Value = model.End_hour_location;
            parameters[40].Value = model.End_minute_location;
            parameters[41].Value = model.End_second_location;
            parameters[42].Value = model.End_ampm_location;
            parameters[43].Value = model.Call_hour_location;
            parameters[44].Value = model.Out_ext_location;
            parameters[45].Value = model.Call_minute_location;
            parameters[46].Value = model.Call_second_location;
            parameters[47].Value = model.Second_factor;
            parameters[48].Value = model.AmTag;
            parameters[49].Value = model.PmTag;
            parameters[50].Value = model.In_ext_location;
            parameters[51].Value = model.Out_Trunk_location;
            parameters[52].Value = model.In_Trunk_location;
            parameters[53].Value = model.Inline_location;

            // Same convention as Add: the result of ExecuteSQL is returned unchanged and 0 is
            // treated as success.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                // Filled only when the result is nonzero; on success the caller sees the empty
                // string set at the top.
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="strReturn">返回的错误信息，成功则该值为空字符串</param>
        /// <param name="condition">用于删除记录的条件</param>
        /// <returns>int:返回执行是否成功</returns>
        public int Delete(string condition, out string strReturn)
        {
            // Empty unless the delete reports a nonzero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_commonpbxparam ");
            // The condition is trimmed before the test, so an empty or whitespace-only condition
            // adds no where clause and the statement removes every row in the table. A null
            // condition throws NullReferenceException here, before any SQL is sent.
            if (condition.Trim() != "")
            {
                // The condition is appended as raw SQL text, for example "CommonPbxParamID = 5",
                // so it must contain literal values.
                strSql.Append(" where " + condition);
            }
            // Runs without parameters, because the condition text carries everything; the result
            // follows the same 0-means-success convention as Add.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="CommonPbxParamID">用于检查是否存在记录的对象CommonPbxParamID</param>
        /// <returns>bool,如果存在记录返回true，否则返回false</returns>
        public bool Exists(int CommonPbxParamID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts matching rows instead of fetching them, so only a single number comes back.
            strSql.Append("select count(CommonPbxParamID) from d_commonpbxparam");
            strSql.Append(" where ");
            strSql.Append(" CommonPbxParamID = @CommonPbxParamID  ");
            // The key is bound as an Int parameter instead of being written into the SQL text.
            SqlParameter[] parameters = {
					new SqlParameter("@CommonPbxParamID", SqlDbType.Int)			};
            parameters[0].Value = CommonPbxParamID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count comes back as an object and is compared through its text. Example: a count
            // of 1 or 2 gives "1" or "2" and returns true, while a count of 0 or a null scalar
            // returns false.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 获取特定数据项
        /// </summary>
        /// <param name="filedName">将要查询的列名</param>
        /// <param name="condition">条件</param>
        public object GetObject(string filedName, string condition)
        {
            // Returns a single value chosen by the caller: filedName becomes the select list and
            // condition becomes the where clause.
            StringBuilder strSql = new StringBuilder();
            // filedName is placed into the statement exactly as given, so it can be one column
            // name or any expression the caller writes; only the first column of the first row is
            // returned.
            strSql.AppendFormat("select {0} from d_commonpbxparam ", filedName);
            // Tested by length without trimming; an empty string adds no where clause, and a null
            // condition throws NullReferenceException.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // The scalar is returned as an untyped object with no conversion, so the caller has to
            // cast it to the column's type.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }


        /// <summary>
        /// 获得数据实体类
        /// </summary>
        /// <param name="CommonPbxParamID">用于检索实体对象的条件</param>
        /// <returns>Commonpbxparam,用于记录查询实体的对象</returns>
        public Commonpbxparam GetModel(int CommonPbxParamID)
        {
            // Selects the key plus all 53 columns by name, so the reader indexers below find each
            // column by that exact name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CommonPbxParamID, TargetLocation, PasswordLocation, RepairTag, CalloutnumLocation, CalloutnumTag, CallinBill, CallinTagLocation, CallinTag, CalloutBill, CalloutTagLocation, UselessRows, CalloutTag, InlineBill, InlineTagLocation, InlineTag, OutFlashTagLocation, OutFlashTag, InFlashTagLocation, InFlashTag, OutConferenceTagLocation, OutConferenceTag, CallinLocation, InConferenceTagLocation, InConferenceTag, OutNotreceiveTagLocation, OutNotreceiveTag, InNotreceiveTagLocation, InNotreceiveTag, BillIDLocation, FeedbackStr, YearLocation, MonthLacation, CalloutLocation, DayLocation, StartHourLocation, StartMinuteLocation, StartSecondLocation, StartAmpmLocation, EndHourLocation, EndMinuteLocation, EndSecondLocation, EndAmpmLocation, CallHourLocation, OutExtLocation, CallMinuteLocation, CallSecondLocation, SecondFactor, AmTag, PmTag, InExtLocation, OutTrunkLocation, InTrunkLocation, InLineLocation  ");
            strSql.Append("  from d_commonpbxparam ");
            // Filters on the key through a parameter; the method uses only the first row it reads.
            strSql.Append(" where CommonPbxParamID=@CommonPbxParamID");
            SqlParameter[] parameters = {
					new SqlParameter("@CommonPbxParamID", SqlDbType.Int)			};
            parameters[0].Value = CommonPbxParamID;

            // Created before the query, so any column skipped by the checks below keeps the value
            // the model has after construction.
            Commonpbxparam model = new Commonpbxparam();
            // SqlDatabase.GetDataReader takes the SQL first and the connection string second, the
            // reverse of the SqlExecuter calls in this class.
            SqlDataReader reader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // Only one row is consumed; when the query matches nothing, the else branch returns
            // null instead of an empty model.
            if (reader.Read())
            {
                // Each column goes through the same guard: a SQL NULL comes back as DBNull.Value,
                // whose string form is empty, so both NULL and empty-string columns are skipped
                // and leave the model's value untouched.
                if (reader["CommonPbxParamID"] != null && reader["CommonPbxParamID"].ToString() != "")
                {
                    // The key is parsed from its text form; the guard above means int.Parse never
                    // sees an empty string here.
                    model.CommonPbxParamID = int.Parse(reader["CommonPbxParamID"].ToString());
                }
                // String columns are copied as text; a value of "   " passes the guard and is
                // stored with its spaces.
                if (reader["TargetLocation"] != null && reader["TargetLocation"].ToString() != "")
                {
                    model.Target_location = reader["TargetLocation"].ToString();
                }
                if (reader["PasswordLocation"] != null && reader["PasswordLocation"].ToString() != "")
                {
                    model.Password_lacation = reader["PasswordLocation"].ToString();
                }
                if (reader["RepairTag"] != null && reader["RepairTag"].ToString() != "")
                {
                    model.Repair_tag = reader["RepairTag"].ToString();
                }
                if (reader["CalloutnumLocation"] != null && reader["CalloutnumLocation"].ToString() != "")
                {
                    model.Calloutnum_location = reader["CalloutnumLocation"].ToString();
                }
                if (reader["CalloutnumTag"] != null && reader["CalloutnumTag"].ToString() != "")
                {
                    model.Calloutnum_tag = reader["CalloutnumTag"].ToString();
                }
                if (reader["CallinBill"] != null && reader["CallinBill"].ToString() != "")
                {
                    // Decodes the flag written by Add and Update: exactly "是" gives true and any
                    // other non-empty text gives false, for example "否" becomes false.
                    model.Callin_bill = (reader["CallinBill"].ToString() == "是" ? true : false);
                }
                if (reader["CallinTagLocation"] != null && reader["CallinTagLocation"].ToString() != "")
                {
                    model.Callin_tag_location = reader["CallinTagLocation"].ToString();
                }
                if (reader["CallinTag"] != null && reader["CallinTag"].ToString() != "")
                {
                    model.Callin_tag = reader["CallinTag"].ToString();
                }
                if (reader["CalloutBill"] != null && reader["CalloutBill"].ToString() != "")
                {
                    // Same decoding as CallinBill, so a non-empty value other than "是" becomes
                    // false.
                    model.Callout_bill = (reader["CalloutBill"].ToString() == "是" ? true : false);
                }
                if (reader["CalloutTagLocation"] != null && reader["CalloutTagLocation"].ToString() != "")
                {
                    model.Callout_tag_location = reader["CalloutTagLocation"].ToString();
                }
                if (reader["UselessRows"] != null && reader["UselessRows"].ToString() != "")
                {
                    model.Useless_rows = reader["UselessRows"].ToString();
                }
                if (reader["CalloutTag"] != null && reader["CalloutTag"].ToString() != "")
                {
                    model.Callout_tag = reader["CalloutTag"].ToString();
                }
                if (reader["InlineBill"] != null && reader["InlineBill"].ToString() != "")
                {
                    // Same decoding for InlineBill; a NULL or empty column leaves the flag at its
                    // constructed value instead of forcing false.
                    model.Inline_bill = (reader["InlineBill"].ToString() == "是" ? true : false);
                }
                if (reader["InlineTagLocation"] != null && reader["InlineTagLocation"].ToString() != "")
                {
                    model.Inline_tag_location = reader["InlineTagLocation"].ToString();
                }
                if (reader["InlineTag"] != null && reader["InlineTag"].ToString() != "")
                {
                    model.Inline_tag = reader["InlineTag"].ToString();
                }
                if (reader["OutFlashTagLocation"] != null && reader["OutFlashTagLocation"].ToString() != "")
                {
                    model.Out_Flash_tag_location = reader["OutFlashTagLocation"].ToString();
                }
                if (reader["OutFlashTag"] != null && reader["OutFlashTag"].ToString() != "")
                {
                    model.Out_Flash_tag = reader["OutFlashTag"].ToString();
                }
                if (reader["InFlashTagLocation"] != null && reader["InFlashTagLocation"].ToString() != "")
                {
                    model.In_Flash_tag_location = reader["InFlashTagLocation"].ToString();
                }
                if (reader["InFlashTag"] != null && reader["InFlashTag"].ToString() != "")
                {
                    model.In_Flash_tag = reader["InFlashTag"].ToString();
                }
                if (reader["OutConferenceTagLocation"] != null && reader["OutConferenceTagLocation"].ToString() != "")
                {
                    model.Out_Conference_tag_location = reader["OutConferenceTagLocation"].ToString();
                }
                if (reader["OutConferenceTag"] != null && reader["OutConferenceTag"].ToString() != "")
                {
                    model.Out_Conference_tag = reader["OutConferenceTag"].ToString();
                }
                if (reader["CallinLocation"] != null && reader["CallinLocation"].ToString() != "")
                {
                    model.Callin_location = reader["CallinLocation"].ToString();
                }
                if (reader["InConferenceTagLocation"] != null && reader["InConferenceTagLocation"].ToString() != "")
                {
                    model.In_Conference_tag_location = reader["InConferenceTagLocation"].ToString();
                }
                if (reader["InConferenceTag"] != null && reader["InConferenceTag"].ToString() != "")
                {
                    model.In_Conference_tag = reader["InConferenceTag"].ToString();
                }
                if (reader["OutNotreceiveTagLocation"] != null && reader["OutNotreceiveTagLocation"].ToString() != "")
                {
                    model.Out_NotReceive_tag_location = reader["OutNotreceiveTagLocation"].ToString();
                }
                if (reader["OutNotreceiveTag"] != null && reader["OutNotreceiveTag"].ToString() != "")
                {
                    model.Out_NotReceive_tag = reader["OutNotreceiveTag"].ToString();
                }
                if (reader["InNotreceiveTagLocation"] != null && reader["InNotreceiveTagLocation"].ToString() != "")
                {
                    model.In_NotReceive_tag_location = reader["InNotreceiveTagLocation"].ToString();
                }
                if (reader["InNotreceiveTag"] != null && reader["InNotreceiveTag"].ToString() != "")
                {
                    model.In_NotReceive_tag = reader["InNotreceiveTag"].ToString();
                }
                if (reader["BillIDLocation"] != null && reader["BillIDLocation"].ToString() != "")
                {
                    model.Bill_id_location = reader["BillIDLocation"].ToString();
                }
                if (reader["FeedbackStr"] != null && reader["FeedbackStr"].ToString() != "")
                {
                    model.Feedback_str = reader["FeedbackStr"].ToString();
                }
                if (reader["YearLocation"] != null && reader["YearLocation"].ToString() != "")
                {
                    model.Year_location = reader["YearLocation"].ToString();
                }
                // The column is named MonthLacation in the table and fills the model property
                // Month_location; the insert and update lists use the same column spelling.
                if (reader["MonthLacation"] != null && reader["MonthLacation"].ToString() != "")
                {
                    model.Month_location = reader["MonthLacation"].ToString();
                }
                if (reader["CalloutLocation"] != null && reader["CalloutLocation"].ToString() != "")
                {
                    model.Callout_location = reader["CalloutLocation"].ToString();
                }
                if (reader["DayLocation"] != null && reader["DayLocation"].ToString() != "")
                {
                    model.Day_location = reader["DayLocation"].ToString();
                }
                if (reader["StartHourLocation"] != null && reader["StartHourLocation"].ToString() != "")
                {
                    model.Start_hour_location = reader["StartHourLocation"].ToString();
                }
                if (reader["StartMinuteLocation"] != null && reader["StartMinuteLocation"].ToString() != "")
                {
                    model.Start_minute_location = reader["StartMinuteLocation"].ToString();
                }
                if (reader["StartSecondLocation"] != null && reader["StartSecondLocation"].ToString() != "")
                {
                    model.Start_second_location = reader["StartSecondLocation"].ToString();
                }
                if (reader["StartAmpmLocation"] != null && reader["StartAmpmLocation"].ToString() != "")
                {
                    model.Start_ampm_location = reader["StartAmpmLocation"].ToString();
                }
                if (reader["EndHourLocation"] != null && reader["EndHourLocation"].ToString() != "")
                {
                    model.End_hour_location = reader["EndHourLocation"].ToString();
                }
                if (reader["EndMinuteLocation"] != null && reader["EndMinuteLocation"].ToString() != "")
                {
                    model.End_minute_location = reader["EndMinuteLocation"].ToString();
                }
                if (reader["EndSecondLocation"] != null && reader["EndSecondLocation"].ToString() != "")
                {
                    model.End_second_location = reader["EndSecondLocation"].ToString();
                }
                if (reader["EndAmpmLocation"] != null && reader["EndAmpmLocation"].ToString() != "")
                {
                    model.End_ampm_location = reader["EndAmpmLocation"].ToString();
                }
                if (reader["CallHourLocation"] != null && reader["CallHourLocation"].ToString() != "")
                {
                    model.Call_hour_location = reader["CallHourLocation"].ToString();
                }
                if (reader["OutExtLocation"] != null && reader["OutExtLocation"].ToString() != "")
                {
                    model.Out_ext_location = reader["OutExtLocation"].ToString();
                }
                if (reader["CallMinuteLocation"] != null && reader["CallMinuteLocation"].ToString() != "")
                {
                    model.Call_minute_location = reader["CallMinuteLocation"].ToString();
                }
                if (reader["CallSecondLocation"] != null && reader["CallSecondLocation"].ToString() != "")
                {
                    model.Call_second_location = reader["CallSecondLocation"].ToString();
                }
                if (reader["SecondFactor"] != null && reader["SecondFactor"].ToString() != "")
                {
                    model.Second_factor = reader["SecondFactor"].ToString();
                }
                if (reader["AmTag"] != null && reader["AmTag"].ToString() != "")
                {
                    model.AmTag = reader["AmTag"].ToString();
                }
                if (reader["PmTag"] != null && reader["PmTag"].ToString() != "")
                {
                    model.PmTag = reader["PmTag"].ToString();
                }
                if (reader["InExtLocation"] != null && reader["InExtLocation"].ToString() != "")
                {
                    model.In_ext_location = reader["InExtLocation"].ToString();
                }
                if (reader["OutTrunkLocation"] != null && reader["OutTrunkLocation"].ToString() != "")
                {
                    model.Out_Trunk_location = reader["OutTrunkLocation"].ToString();
                }
                if (reader["InTrunkLocation"] != null && reader["InTrunkLocation"].ToString() != "")
                {
                    model.In_Trunk_location = reader["InTrunkLocation"].ToString();
                }
                // The column InLineLocation fills the property Inline_location, which Add and
                // Update write back to the same column.
                if (reader["InLineLocation"] != null && reader["InLineLocation"].ToString() != "")
                {
                    model.Inline_location = reader["InLineLocation"].ToString();
                }
                // The reader is closed before the filled model is returned.
                reader.Close();
                return model;
            }
            else
            {
                // Also closed on the empty branch; the null returned here is what makes
                // AddCommonPbxParam return -1.
                reader.Close();
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>DataTable,返回指定条件下的数据表</returns>
        public DataTable GetDataTable(string condition)
        {
            // Returns every column of every matching row as a DataTable, with the column names
            // taken from the table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_commonpbxparam");
            // Trimmed as in Delete: an empty or whitespace condition returns the whole table, and
            // a null condition throws NullReferenceException.
            if (condition.Trim() != "")
            {
                // The condition is appended as raw SQL text after "where", so it has to be valid
                // SQL with literal values.
                strSql.Append(" where " + condition);
            }
            // SqlRecordset takes the SQL first and the connection string second, the same order as
            // SqlDatabase.GetDataReader.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            // The table exposed by the recordset after Open is returned directly to the caller.
            return rs.DataTable;
        }
        #endregion  BasicMethod

    }
}
