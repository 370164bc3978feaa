/*
 * Saves, reads and deletes TA_Info records and reads the V_Info view by integer ID, each call in
 * its own short-lived ScpEntities context. Saves and deletes are committed at once with
 * SaveChanges.
 */
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Linq.Expressions;

namespace JALDATIX.SCP.Controller
{
   public  class InfoController
    {
        public static bool SaveInfo(TA_Info model)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // AddOrUpdate without a key expression matches on the entity key, inserting the
                // model when no row has that key.
                _db.TA_Info.AddOrUpdate(model);
                _db.SaveChanges();
            }
            return true;
        }

        public static bool UpdateInfo(TA_Info model)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // Matches the existing row by ID; a row with that ID is updated, otherwise the
                // model is inserted.
                _db.TA_Info.AddOrUpdate(p => p.ID,model);
                _db.SaveChanges();
            }
            return true;
        }

        public static TA_Info GetlistByBillNo(int id)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.TA_Info.SingleOrDefault(p => p.ID == id);
            }
        }
        public static V_Info GetInfoByBillNo(int id)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.V_Info.SingleOrDefault(p => p.ID == id);
            }
        }

        public static void DeleteById(int id)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                var model = _db.TA_Info.SingleOrDefault(p => p.ID == id);
                // An unknown id removes nothing; SaveChanges then writes no changes and raises no
                // error.
                if(model!=null)
              _db.TA_Info.Remove(model);
                _db.SaveChanges();
            }
        }
    }
}
