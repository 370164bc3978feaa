/*
 * Reads invoice headers from the V_BillInvoice view and updates state, remark or reason on
 * TB_INVOICE rows, keyed by bill number or UID. Each method uses its own ScpEntities context, and
 * updates are committed through EntitiesFactory.SaveDb before the context is disposed. The update
 * methods return true whenever no exception escapes.
 */
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;

namespace JALDATIX.SCP.Controller
{
    public  class InvoiceController
    {

        public static List<V_BillInvoice> GetDataByBillInvoice(string billnum)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.V_BillInvoice.Where(p => p.BillNum == billnum).ToList();
            }
        }

        public static V_BillInvoice GetDataByBillInvoiceDetailModel(string billnum)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // SingleOrDefault throws if the view holds more than one row for this bill number,
                // so this suits bills with a single invoice; GetDataByBillInvoice returns them
                // all.
                return _db.V_BillInvoice.SingleOrDefault(p => p.BillNum == billnum);
            }
        }

        public static bool UpdateData(int state, TB_INVOICE model)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // The caller's model is changed in place, so it also holds the new state after the
                // call.
                model.State = state;
                _db.TB_INVOICE.AddOrUpdate(p => p.UID, model);
                EntitiesFactory.SaveDb(_db);
            }
            return true;
        }

        public static bool UpdateDataRemark(string remark, TB_INVOICE model)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                model.Remark = remark;
                _db.TB_INVOICE.AddOrUpdate(p => p.UID, model);
                EntitiesFactory.SaveDb(_db);
            }
            return true;
        }
        public static bool UpdateDataReason(string remark,string billnum)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // Single throws when no invoice or more than one has this bill number, so the
                // update runs only for exactly one match.
                var model = _db.TB_INVOICE.Single(p => p.BillNum == billnum);
                model.Remark = remark;
                _db.TB_INVOICE.AddOrUpdate(p => p.BillNum, model);
                EntitiesFactory.SaveDb(_db);
            }
            return true;
        }

        public static TB_INVOICE GetDataByBillInvoiceBillNum(string id)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.TB_INVOICE.SingleOrDefault(p => p.BillNum == id);
            }
        }
        public static V_BillInvoice GetBillInvoiceByBillNum(string id)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.V_BillInvoice.SingleOrDefault(p => p.BillNum == id);
            }
        }


    }
}
