/*
 * Reads and saves monthly plan records and reads vendor records, each method in its own
 * ScpEntities context. UpdatePlanMonthById marks a plan as sent and stamps the time before
 * upserting it; SaveTbPlanMonth upserts the model unchanged.
 */
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;

namespace JALDATIX.SCP.Controller
{
    public class PlanMonthController
    {
        /// <summary>
        /// 通过ID获取对象
        /// </summary>
        public static TB_PlanMonth GetPlanMonthById(int id)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.TB_PlanMonth.SingleOrDefault(p => p.ID == id);
            }
        }


        /// <summary>
        /// 修改是否发送
        /// </summary>
        public static bool UpdatePlanMonthById(TB_PlanMonth model)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // Both fields are set on the caller's object, so it carries the sent flag and the
                // local send time even if saving later fails.
                model.IsSend = "是";
                model.SendTime = DateTime.Now;
                _db.TB_PlanMonth.AddOrUpdate(model);
                _db.SaveChanges();
            }
            return true;
        }

        public static TA_VENDER GetVend()
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // Picks the vendor whose non-null Email sorts last: given emails a@x and b@x it
                // returns the b@x vendor, and null if no vendor has an email.
                return _db.TA_VENDER.OrderByDescending(p => p.Email).FirstOrDefault(p => p.Email!=null);

            }
        }


        /// <summary>
        /// 获取整个供应商
        /// </summary>
        public static List<TA_VENDER> GetVendList()
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.TA_VENDER.ToList();
            }
        }

        /// <summary>
        /// 保存月度计划
        /// </summary>
        public static bool SaveTbPlanMonth(TB_PlanMonth model)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                _db.TB_PlanMonth.AddOrUpdate(model);
                _db.SaveChanges();
            }
            return true;
        }


    }
}
