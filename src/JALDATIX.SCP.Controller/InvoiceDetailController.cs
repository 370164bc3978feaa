/*
 * Reads invoice detail rows from the V_BillInvoiceDetail view by bill number, either as a full
 * list or as a single row, each call in its own disposed context.
 */
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;
using System.Collections.Generic;
using System.Linq;

namespace JALDATIX.SCP.Controller
{
    public class InvoiceDetailController
    {


        public static List<V_BillInvoiceDetail> GetDataByBillInvoiceDetail(string billnum)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.V_BillInvoiceDetail.Where(p => p.BillNum == billnum).ToList();
            }
        }

        public static V_BillInvoiceDetail GetDataByBillInvoiceDetailModel(string billnum)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // With no ordering, FirstOrDefault may return any matching row when a bill has
                // several details, and null when none match.
                return _db.V_BillInvoiceDetail.FirstOrDefault(p => p.BillNum == billnum);
            }
        }

        public static V_BillInvoiceDetail GetDataByBillInvoiceDetailBillNum(string id)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.V_BillInvoiceDetail.FirstOrDefault(p => p.BillNum == id);
            }
        }
    }
}
