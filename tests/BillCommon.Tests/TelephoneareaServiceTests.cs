/*
 * Tests the telephone area service through a shared helper that adds numbered rows under one
 * random tag and returns their keys in insertion order. The tests cover lookup by key and by area
 * code, changing the code, neighbour lookup at the ends of the filtered set, paging boundaries and
 * a failing delete. Every row in a run uses the tag as its AreaName, so filters on that name keep
 * it apart from other rows in the shared database.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class TelephoneareaServiceTests
    {
        private readonly string cn;

        public TelephoneareaServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Adds count rows with area codes tag+0, tag+1 and so on, and reads each key right after
        /// its insert, so ids[i] belongs to code tag+i.
        /// </summary>
        private string[] AddAreas(ITelephoneareaService service, string tag, int count)
        {
            string msg;
            string[] ids = new string[count];
            for (int i = 0; i < count; i++)
            {
                Assert.Equal(0, service.Add(new Telephonearea { AreaCode = tag + i, Area = "广东", AreaName = tag }, out msg));
                // The empty third argument to GetObject gives no order clause, and the code filter
                // matches a single row.
                ids[i] = service.GetObject("TelephoneAreaID", "AreaCode='" + tag + i + "'", "").ToString();
            }
            return ids;
        }

        [Fact]
        public void TelephoneAreas()
        {
            string tag = "TA" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ITelephoneareaService service = new TelephoneareaService(cn);
            string[] ids = AddAreas(service, tag, 2);
            int id = int.Parse(ids[0]);
            string msg;

            Assert.True(service.Exists(id));
            // Exists has an int overload that checks the key and a string overload that checks the
            // area code.
            Assert.True(service.Exists(tag + "0"));
            Telephonearea model = service.GetModel(id);
            Assert.Equal("广东", model.Area);
            Assert.Equal(tag + "0", model.AreaCode);
            Assert.Equal(2, service.GetDataTable("AreaName='" + tag + "'").Rows.Count);
            // The order argument is empty, and the key after ids[0] is ids[1], so neighbours
            // follow key order here.
            Assert.Equal(ids[1], service.GetPrevOrNextPrimaryKey("d_telephonearea", "TelephoneAreaID", ids[0], "AreaName='" + tag + "'", "", Enums.UpDownType.Down));
            Assert.Equal(2, service.SelectCount("AreaName='" + tag + "'"));
            Assert.Equal(2, service.PageSelect(1, 10, "AreaName='" + tag + "'").Rows.Count);

            model.Area = "北京";
            // Changing the area code through Update removes the old code and adds the new one, as
            // the two Exists checks below confirm.
            model.AreaCode = tag + "x";
            Assert.Equal(0, service.Update(model, out msg));
            Assert.Equal("北京", service.GetModel(id).Area);
            Assert.True(service.Exists(tag + "x"));
            Assert.False(service.Exists(tag + "0"));

            // Deleting by AreaName removes both rows of this run in one call.
            Assert.Equal(0, service.Delete("AreaName='" + tag + "'", out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void PrevAndNextAtBothEnds()
        {
            string tag = "TP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ITelephoneareaService service = new TelephoneareaService(cn);
            string[] ids = AddAreas(service, tag, 3);
            string where = "AreaName='" + tag + "'";

            Assert.Equal(ids[0], service.GetPrevOrNextPrimaryKey("d_telephonearea", "TelephoneAreaID", ids[1], where, "", Enums.UpDownType.Up));
            Assert.Equal(ids[2], service.GetPrevOrNextPrimaryKey("d_telephonearea", "TelephoneAreaID", ids[1], where, "", Enums.UpDownType.Down));
            // There is no neighbour at either end, so an empty string is returned.
            Assert.Equal("", service.GetPrevOrNextPrimaryKey("d_telephonearea", "TelephoneAreaID", ids[0], where, "", Enums.UpDownType.Up));
            Assert.Equal("", service.GetPrevOrNextPrimaryKey("d_telephonearea", "TelephoneAreaID", ids[2], where, "", Enums.UpDownType.Down));
        }

        [Fact]
        public void PageBounds()
        {
            string tag = "TB" + Guid.NewGuid().ToString("N").Substring(0, 8);
            ITelephoneareaService service = new TelephoneareaService(cn);
            string[] ids = AddAreas(service, tag, 3);
            string where = "AreaName='" + tag + "'";

            // Pages are numbered from 1. With 3 rows and a page size of 2, page 1 holds ids[0] and
            // ids[1], page 2 holds ids[2] alone, and page 3 is empty. SelectCount still reports 3.
            DataTable first = service.PageSelect(1, 2, where);
            Assert.Equal(2, first.Rows.Count);
            Assert.Equal(ids[0], first.Rows[0]["TelephoneAreaID"].ToString());
            Assert.Equal(ids[1], first.Rows[1]["TelephoneAreaID"].ToString());
            DataTable last = service.PageSelect(2, 2, where);
            Assert.Single(last.Rows);
            Assert.Equal(ids[2], last.Rows[0]["TelephoneAreaID"].ToString());
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            Assert.Equal(3, service.SelectCount(where));
        }

        [Fact]
        public void FailureReported()
        {
            ITelephoneareaService service = new TelephoneareaService(cn);
            string msg;
            // A delete on an unknown column returns a nonzero code and puts the database message
            // in msg.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
