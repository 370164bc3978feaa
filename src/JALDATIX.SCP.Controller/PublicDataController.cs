/*
 * Reads, saves and deletes TB_PublicData records by ID, each call in its own ScpEntities context.
 */
using System.Collections.Generic;
using System.Linq;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;
using System.Data.Entity.Validation;
using System.Data.Entity;
using System.Data.Entity.Migrations;

namespace JALDATIX.SCP.Controller
{
    public class PublicDataController
    {
        public static TB_PublicData GetlistByBillNo(int id) {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())                           
            {
                return context.TB_PublicData.SingleOrDefault(p=>p.ID==id);
            }
        }

        public static bool SaveInfo(TB_PublicData model) {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // With no key expression, AddOrUpdate matches on the entity's primary key and
                // inserts when no row matches.
                context.TB_PublicData.AddOrUpdate(model);
                context.SaveChanges();
            }
            return true;
        }

        public static bool UpdateInfo(TB_PublicData model) {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Matches on ID explicitly. Both save methods return true whenever SaveChanges
                // does not throw.
                context.TB_PublicData.AddOrUpdate(p => p.ID, model);
                context.SaveChanges();
            }
            return true;
        }

        public static void DeleteById(int id) {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                var model = context.TB_PublicData.SingleOrDefault(p => p.ID == id);
               // An unknown id is ignored, and SaveChanges then has nothing to write.
               if (model!=null)
                    context.TB_PublicData.Remove(model);
                context.SaveChanges(); 
            }
        }
    }
}
