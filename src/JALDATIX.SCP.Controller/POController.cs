/*
 * Reads and writes TF_PO rows and the V_POAll view. Every static method opens its own ScpEntities
 * from EntitiesFactory, runs one query or save, and disposes it. No context or change tracking is
 * shared between calls, and returned entities are no longer tracked by a live context. Lookups by
 * UID or BillNum use SingleOrDefault, which gives null on no match and throws if more than one row
 * matches. Writes go through AddOrUpdate keyed on UID, Attach plus Remove, or load, modify and
 * save.
 */
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.Entity.Validation;
using System.Linq;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Controller
{
    public class POController
    {
        public static List<V_POAll> Getlist()
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // ToList runs the query while the context is still open, loading the whole view
                // into memory.
                return context.V_POAll.ToList();
            }
        }

        public static bool UpdatePOState(TF_PO model)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // AddOrUpdate looks up a row by UID. If one is found, its values are replaced by
                // the model's; otherwise the model is inserted. The method returns true whenever
                // SaveDb returns without throwing.
                context.TF_PO.AddOrUpdate(p => p.UID,model);
                  EntitiesFactory.SaveDb(context);
            }
                return true;
        }

        public static TF_PO GetlistByID(int uid)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TF_PO.SingleOrDefault(p => p.UID == uid);
            }
        }

        public static TF_PO GetlistByBillNum(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TF_PO.SingleOrDefault(p => p.BillNum == billnum);
            }
        }

        public static V_POAll GetPOAlllistByBillNum(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.V_POAll.SingleOrDefault(p => p.BillNum == billnum);
            }
        }

        public static void UpdateOrderByUID(int state, int uid)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Single throws if no TF_PO has this UID, so a missing order fails loudly here
                // instead of returning null. The loaded entity is tracked, so SaveChanges writes
                // the new State.
                TF_PO model = context.TF_PO.Single(p => p.UID == uid);
                model.State = state;
                model.UID = uid;
                context.SaveChanges();
            }
        }

        public static void UpdatePOOBybillno(TF_PO model)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // State is set to 2 on the caller's own object before the upsert, so the caller
                // sees the new value too.
                model.State = 2;
                context.TF_PO.AddOrUpdate(p => p.UID, model);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// This overload reads only the BillNum of the given V_POAll and returns every matching
        /// view row.
        /// </summary>
        public static List<V_POAll> GetlistByBillNum(V_POAll model)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.V_POAll.Where(p => p.BillNum == model.BillNum).ToList();
            }
        }
        public static TF_PO GetASNlist(string billnum, string vendid)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Both BillNum and VendId must match; more than one hit throws.
                return context.TF_PO.SingleOrDefault(p => p.BillNum == billnum && p.VendId == vendid);
            }
        }

        public static TF_PO GetPOModel(int id)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TF_PO.SingleOrDefault(p => p.UID == id);
            }
        }

        /// <summary>
        /// Returns every TF_PO row.
        /// </summary>
        public static List<TF_PO> GetASNlist()
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TF_PO.ToList();
            }
        }

        public static void DeletePO(TF_PO model) {
           using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Attach lets the delete run without reading the row first. The model must carry
                // its key, and if no row matches, SaveChanges throws a concurrency exception.
                context.TF_PO.Attach(model);
                context.TF_PO.Remove(model);
                context.SaveChanges();
            } 
        }
    }
}
