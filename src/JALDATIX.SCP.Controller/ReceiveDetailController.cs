/*
 * Reads and upserts V_ReceiveDetail rows, each call in its own ScpEntities context.
 */
using System.Data.Entity.Migrations;
using System.Linq;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Controller
{
    public class ReceiveDetailController
    {
        public static V_ReceiveDetail GetlistByBillNum(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Returns the first matching row with no ordering, so a bill with several rows
                // gives an unspecified one.
                return context.V_ReceiveDetail.FirstOrDefault(p => p.BillNum == billnum);
            }
        }

        public static bool UpdateReceive(V_ReceiveDetail model)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Upsert keyed on UID, saved through EntitiesFactory.SaveDb; returns true once
                // that call returns.
                context.V_ReceiveDetail.AddOrUpdate(p => p.UID, model);
                  EntitiesFactory.SaveDb(context);
            }
            return true;
        }

    }
}
