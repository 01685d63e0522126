/*
 * Drives the voicemail service through a full cycle of add, read back, update, count, page and
 * delete. It also checks how PageSelect splits three rows into pages of two. Add returns 0 rather
 * than an identity, so the id is read back through GetDataTable. Rows are selected by fixed caller
 * numbers, so each assertion of a single row or a count assumes no leftover rows with those
 * numbers.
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
    public class VoicemailServiceTests
    {
        private readonly string cn;

        public VoicemailServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void Voicemails()
        {
            IVoicemailService service = new VoicemailService(cn);
            string strReturn;
            // VoiceDuration is a DateTime on 1900-01-01 whose time part, here 1 minute 30 seconds,
            // holds the length.
            Voicemail model = new Voicemail { VoiceDate = new DateTime(2024, 7, 8, 9, 10, 11), VoiceDuration = new DateTime(1900, 1, 1, 0, 1, 30), CallNumber = "13800005801", ExtensionNum = "8801", EmployeeName = "赵六", CheckInDate = new DateTime(2024, 7, 7, 14, 0, 0), RoomState = "入住", ReservedFile = "voice.wav", ListenStatus = "未听" };
            Assert.Equal(0, service.Add(model, out strReturn));
            DataTable table = service.GetDataTable("CallNumber='13800005801'");
            Assert.Single(table.Rows);
            Assert.Equal("赵六", table.Rows[0]["EmployeeName"]);
            Assert.Equal(new DateTime(2024, 7, 8, 9, 10, 11), Convert.ToDateTime(table.Rows[0]["VoiceDate"]));
            // The identity is read back here because Add reports only success.
            int id = Convert.ToInt32(table.Rows[0]["VoicemailID"]);

            model.VoicemailID = id;
            model.ListenStatus = "已听";
            // The name is 60 'v' characters plus ".wav", 64 in all, and the test checks that it
            // comes back whole.
            model.ReservedFile = "" + new string('v', 60) + ".wav";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("已听", service.GetDataTable("VoicemailID=" + id).Rows[0]["ListenStatus"]);
            Assert.Equal(model.ReservedFile, service.GetDataTable("VoicemailID=" + id).Rows[0]["ReservedFile"]);
            Assert.Equal(1, service.SelectCount("CallNumber='13800005801'"));
            // PageSelect takes the page number, the page size and a where clause; page 1 of size
            // 10 holds the only matching row.
            Assert.Equal(id, Convert.ToInt32(service.PageSelect(1, 10, "CallNumber='13800005801'").Rows[0]["VoicemailID"]));

            Assert.Equal(0, service.Delete("VoicemailID=" + id, out strReturn));
            Assert.Empty(service.GetDataTable("VoicemailID=" + id).Rows);
            Assert.Equal(0, service.SelectCount("CallNumber='13800005801'"));
        }

        [Fact]
        public void PageBounds()
        {
            IVoicemailService service = new VoicemailService(cn);
            string strReturn;
            for (int i = 1; i <= 3; i++)
            {
                // The minute i makes VoiceDate rise with insertion order, so sorting by date and
                // sorting by id give the same order.
                Assert.Equal(0, service.Add(new Voicemail { VoiceDate = new DateTime(2024, 7, 9, 10, i, 0), CallNumber = "13800005810", ReservedFile = "page" + i + ".wav" }, out strReturn));
            }
            string where = "CallNumber='13800005810'";
            Assert.Equal(3, service.SelectCount(where));
            DataTable page1 = service.PageSelect(1, 2, where);
            Assert.Equal(2, page1.Rows.Count);
            // Page 1 begins with the last row inserted, so rows come newest first: page 1 holds
            // page3 and page2, and page 2 holds page1.
            Assert.Equal("page3.wav", page1.Rows[0]["ReservedFile"]);
            DataTable page2 = service.PageSelect(2, 2, where);
            Assert.Single(page2.Rows);
            Assert.Equal("page1.wav", page2.Rows[0]["ReservedFile"]);
            // Page 3 of size 2 starts past the third row, so it yields an empty table rather than
            // null or an error.
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            // Removes the three rows; this is reached only if every assertion above passed.
            Assert.Equal(0, service.Delete(where, out strReturn));
        }
    }
}
