/*
 * Reads shipment data from the V_BillShipDetail and V_BillShip views and the TF_ASN and
 * TF_ASN_DETAIL tables, and upserts TF_ASN by UID. Each method uses its own ScpEntities context.
 */
using System.Data.Entity.Migrations;
using System.Linq;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Controller
{
    public class ShipDetailController
    {
        public static V_BillShipDetail GetlistByBillNum(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Returns one row of possibly many, with no ordering set.
                return context.V_BillShipDetail.FirstOrDefault(p => p.BillNum == billnum);
            }
        }

        public static V_BillShip GetBillShiplistByBillNo(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // This view is matched on its Bill column, not BillNum.
                return context.V_BillShip.SingleOrDefault(p => p.Bill == billnum);
            }
        }

        public static TF_ASN GetlistByBillNo(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TF_ASN.SingleOrDefault(p => p.BillNum == billnum);
            }
        }


        public static TF_ASN_DETAIL GetDeatillistByBillNo(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Only the first detail line of the bill is returned, or null if it has none.
                return context.TF_ASN_DETAIL.FirstOrDefault(p => p.BillNum == billnum);
            }
        }

        public static bool UpdateShip(TF_ASN model)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // A row with the same UID takes the model's values; otherwise the model is
                // inserted. Returns true once SaveDb returns.
                context.TF_ASN.AddOrUpdate(p => p.UID, model);
                  EntitiesFactory.SaveDb(context);
            }
            return true;
        }
    }
}
