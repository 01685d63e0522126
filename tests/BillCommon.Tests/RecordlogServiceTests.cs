/*
 * Tests the recording log service, whose Add returns the new row's positive ID rather than 0. That
 * ID drives the Exists, GetModel and filter checks. The tests also cover a full-model update with
 * long text values, a filter-plus-SET update, and the UpdateYuYin speech-text operations,
 * including a batch mark and a CallRecordID move whose repeat returns -1. Failing statements
 * return the database message, and empty strings are stored as NULL.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class RecordlogServiceTests
    {
        private readonly string cn;

        public RecordlogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// The helper varies only the call record ID, the file name and the recorded text; the
        /// other fields are fixed.
        /// </summary>
        private static Recordlog NewLog(int callRecordID, string fileName, string recordText)
        {
            return new Recordlog
            {
                CallRecordID = callRecordID,
                SavePath = "录音/2031/04",
                FileName = fileName,
                RecordText = recordText,
                FileINName = "in.wav",
                task_id_IN = "T-IN",
                FileOUTName = "out.wav",
                task_id_OUT = "T-OUT"
            };
        }

        [Fact]
        public void RecordingLogs()
        {
            IRecordlogService service = new RecordlogService(cn);
            string strReturn;
            // A positive result is the new RecordLogID. On failure the out message becomes the
            // assert text on the next line.
            int id = service.Add(NewLog(33001, "L33.wav", "你好"), out strReturn);
            Assert.True(id > 0, strReturn);
            Assert.True(service.Exists(id));
            string where = "RecordLogID=" + id;

            Recordlog model = service.GetModel(id);
            Assert.Equal(33001, model.CallRecordID);
            Assert.Equal("录音/2031/04", model.SavePath);
            Assert.Equal("L33.wav", model.FileName);
            Assert.Equal("你好", service.GetDataTable(where).Rows[0]["RecordText"]);
            Assert.Equal("L33.wav", service.GetObject("FileName", where));
            // Only one row has CallRecordID 33001, so the lookup ordered by "RecordLogID desc"
            // must return the ID just added.
            Assert.Equal(id, Convert.ToInt32(service.GetObject("RecordLogID", "CallRecordID=33001", "RecordLogID desc")));

            model.CallRecordID = 33002;
            // The new file name is "L33b-" (5) + 60 + ".wav" (4) = 69 characters.
            model.FileName = "L33b-" + new string('b', 60) + ".wav";
            // The save path is "录音/" (3 characters) + 250 = 253 characters. Both long values must
            // read back unchanged.
            model.SavePath = "录音/" + new string('p', 250);
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal(33002, model.CallRecordID);
            Assert.Equal("L33b-" + new string('b', 60) + ".wav", model.FileName);
            Assert.Equal("录音/" + new string('p', 250), model.SavePath);

            // Update_New takes the filter first and then a bare SET assignment without the word
            // "set", the reverse of the CDR service's order.
            Assert.Equal(0, service.Update_New(where, "task_id_IN='T-IN-2'", out strReturn));
            Assert.Equal("T-IN-2", service.GetObject("task_id_IN", where));

            // Given a RecordLogID as a string and a text, UpdateYuYin writes that text to
            // RecordText and returns 0.
            Assert.Equal(0, service.UpdateYuYin(id.ToString(), "转写结果"));
            Assert.Equal("转写结果", service.GetObject("RecordText", where));

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void SpeechTextBatchAndConflictUpdates()
        {
            IRecordlogService service = new RecordlogService(cn);
            string strReturn;
            int marked = service.Add(NewLog(33101, "L33c.wav", "1"), out strReturn);
            int empty = service.Add(NewLog(33101, "L33d.wav", "空"), out strReturn);
            int done = service.Add(NewLog(33102, "L33e.wav", "已转写"), out strReturn);

            // The mode "update" with an empty second argument acts on rows by their current text:
            // the rows holding "1" and "空" both read "1&&" afterwards, while the row with other
            // text keeps it.
            Assert.Equal(0, service.UpdateYuYin("update", ""));
            Assert.Equal("1&&", service.GetObject("RecordText", "RecordLogID=" + marked));
            Assert.Equal("1&&", service.GetObject("RecordText", "RecordLogID=" + empty));
            Assert.Equal("已转写", service.GetObject("RecordText", "RecordLogID=" + done));

            // The mode "RepeatUpdate" with "33101,33103" moves rows from the first call record ID
            // to the second. Both rows added under 33101 now carry 33103, and none keep 33101.
            Assert.Equal(0, service.UpdateYuYin("RepeatUpdate", "33101,33103"));
            Assert.Equal(2, service.GetDataTable("CallRecordID=33103").Rows.Count);
            Assert.Empty(service.GetDataTable("CallRecordID=33101").Rows);
            // A second RepeatUpdate given only "33103" returns -1.
            Assert.Equal(-1, service.UpdateYuYin("RepeatUpdate", "33103"));

            // After the move, every row from this test carries 33102 or 33103, so this one delete
            // removes all three.
            Assert.Equal(0, service.Delete("CallRecordID in (33102,33103)", out strReturn));
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyValuesAreNull()
        {
            IRecordlogService service = new RecordlogService(cn);
            string strReturn;
            // The filter RecordLogID=0 matches nothing, but the unknown column still makes the
            // statement fail with its message.
            Assert.NotEqual(0, service.Update_New("RecordLogID=0", "NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            int id = service.Add(NewLog(33201, "", ""), out strReturn);
            Assert.True(id > 0, strReturn);
            DataRow row = service.GetDataTable("RecordLogID=" + id).Rows[0];
            // An empty FileName and RecordText passed to Add are both stored as NULL.
            Assert.Equal(DBNull.Value, row["FileName"]);
            Assert.Equal(DBNull.Value, row["RecordText"]);
            Assert.Equal(0, service.Delete("RecordLogID=" + id, out strReturn));
        }
    }
}
