/*
 * Reads detail data: the V_POAllDetail view, TF_PO_DETAIL lines by BillNum, by UID or by BillNum
 * plus ErpLineNum, and a TA_VENDER by VendId. Each call gets its own short-lived ScpEntities
 * context, so results are detached when returned. Delete attaches the given detail and removes it
 * without reading it first.
 */
using System.Collections.Generic;
using System.Linq;
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;

namespace JALDATIX.SCP.Controller
{
    public class PODetailController
    {
        public static V_POAllDetail GetlistByBillNum(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // FirstOrDefault returns one row even when several share the BillNum. No ordering
                // is set, so which row comes back is not fixed.
                return context.V_POAllDetail.FirstOrDefault(p => p.BillNum == billnum);
            }
        }


        public static TA_VENDER GetlistBySupplierCode(string VendId)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TA_VENDER.SingleOrDefault(p => p.VendId == VendId);
            }
        }

        public static List<TF_PO_DETAIL> GetDetaillistByBillNum(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Lists every detail line of the bill; GetDetaillistBybillnos runs the same query.
                return context.TF_PO_DETAIL.Where(p => p.BillNum == billnum).ToList();
            }
        }

        public static TF_PO_DETAIL GetDetaillistByuid(int uid)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TF_PO_DETAIL.SingleOrDefault(p => p.UID == uid);
            }
        }

        public static List<TF_PO_DETAIL> GetDetaillistBybillnos(string billno)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TF_PO_DETAIL.Where(p => p.BillNum == billno).ToList();
            }
        }

        public static void Delete(TF_PO_DETAIL model)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // The model needs its key set, and a row that does not exist makes SaveChanges
                // throw.
                context.TF_PO_DETAIL.Attach(model);
                context.TF_PO_DETAIL.Remove(model);
                context.SaveChanges();
            }
        }


        public static TF_PO_DETAIL GetDetaillistBybillidandline(string bill, int linenum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // A line is identified by BillNum and ErpLineNum together; duplicates of that pair
                // throw.
                return context.TF_PO_DETAIL.SingleOrDefault(p => p.BillNum == bill && p.ErpLineNum == linenum);
            }
        }

    }
}
