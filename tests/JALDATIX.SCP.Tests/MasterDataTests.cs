/*
 * Runs the save, read, update and delete methods of the notice, public data, part, supplier,
 * vendor user and monthly plan controllers against the database. Each test inserts its own rows
 * and reads them back through fresh calls.
 */
using System;
using System.Linq;
using JALDATIX.SCP.Controller;
using JALDATIX.SCP.Models.ScpEntity;
using Xunit;

namespace JALDATIX.SCP.Tests
{
    /// <summary>
    /// Notices, public data, parts, suppliers, monthly plans.
    /// </summary>
    public class MasterDataTests
    {
        [Fact]
        public void NoticeIsSavedReadUpdatedAndDeleted()
        {
            var info = new TA_Info();
            // Saving writes the generated ID back into the passed object, and the lookups below
            // use it.
            InfoController.SaveInfo(info);

            Assert.NotNull(InfoController.GetlistByBillNo(info.ID));
            Assert.Equal(info.ID, InfoController.GetInfoByBillNo(info.ID).ID);
            Assert.True(InfoController.UpdateInfo(info));
            Assert.NotNull(InfoController.GetlistByBillNo(info.ID));

            InfoController.DeleteById(info.ID);
            Assert.Null(InfoController.GetlistByBillNo(info.ID));
            // Deleting an ID that is already gone is expected to return without an exception.
            InfoController.DeleteById(info.ID);
        }

        [Fact]
        public void PublicDataIsSavedReadUpdatedAndDeleted()
        {
            var data = new TB_PublicData();
            PublicDataController.SaveInfo(data);

            Assert.Equal(data.ID, PublicDataController.GetlistByBillNo(data.ID).ID);
            Assert.True(PublicDataController.UpdateInfo(data));
            Assert.NotNull(PublicDataController.GetlistByBillNo(data.ID));

            PublicDataController.DeleteById(data.ID);
            Assert.Null(PublicDataController.GetlistByBillNo(data.ID));
            PublicDataController.DeleteById(data.ID);
        }

        [Fact]
        public void PartsAreListedAllAndByCode()
        {
            Db.Add(new TA_PART { PartCode = "P-T8" }, new TA_PART { PartCode = "P-T8" }, new TA_PART { PartCode = "P-T8B" });

            Assert.Equal(3, PartController.Getlist().Count(p => p.PartCode.StartsWith("P-T8")));
            // The code lookup matches exactly: the two P-T8 rows count, P-T8B does not.
            Assert.Equal(2, PartController.GetlistByPartCode(new TA_PART { PartCode = "P-T8" }).Count);
        }

        [Fact]
        public void SuppliersAreListedAndPicked()
        {
            Db.Add(new TA_VENDER { VendId = "V-T9A", VendName = "T9", Email = "a@j9" },
                new TA_VENDER { VendId = "V-T9B", VendName = "T9", Email = "b@j9" },
                new TA_VENDER { VendId = "V-T9C", VendName = "T9 other" });
            var user = new TA_VEND_USER();
            Db.Add(user);

            Assert.Equal(3, SupplierController.Getlist().Count(v => v.VendId.StartsWith("V-T9")));
            Assert.Equal(3, PlanMonthController.GetVendList().Count(v => v.VendId.StartsWith("V-T9")));
            // The name lookup also matches exactly, so "T9 other" is left out.
            Assert.Equal(new[] { "V-T9A", "V-T9B" }, SupplierController.GetlistByName(new TA_VENDER { VendName = "T9" }).Select(v => v.VendId).OrderBy(v => v));
            // GetVend picks one vendor from the whole table; after these inserts the test expects
            // V-T9B.
            Assert.Equal("V-T9B", PlanMonthController.GetVend().VendId);
            Assert.Equal(user.UID, VEND_USERController.GetVendUserModel(user.UID).UID);
            // A UID with no row gives null, not an exception.
            Assert.Null(VEND_USERController.GetVendUserModel(user.UID + 1));
        }

        [Fact]
        public void MonthlyPlanIsSavedAndMarkedSent()
        {
            var plan = new TB_PlanMonth { IsSend = "否" };
            PlanMonthController.SaveTbPlanMonth(plan);
            Assert.Equal("否", PlanMonthController.GetPlanMonthById(plan.ID).IsSend);

            // UpdatePlanMonthById is expected to change IsSend from "否" to "是" and stamp SendTime
            // with the current time, hence the one-minute window.
            PlanMonthController.UpdatePlanMonthById(plan);
            plan = PlanMonthController.GetPlanMonthById(plan.ID);
            Assert.Equal("是", plan.IsSend);
            Assert.True(DateTime.Now - plan.SendTime < TimeSpan.FromMinutes(1));
        }
    }
}
