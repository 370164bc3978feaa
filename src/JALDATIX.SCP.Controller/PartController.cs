/*
 * Reads part master rows from TA_PART, either the whole table or the rows sharing a given part
 * code, in a short-lived context.
 */
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using System.Linq.Expressions;

namespace JALDATIX.SCP.Controller
{
    public class PartController
    {
        public static List<TA_PART> Getlist()
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.TA_PART.ToList();
            }
        }

        public static List<TA_PART> GetlistByPartCode(TA_PART model)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // Only PartCode of the passed model is used; its other fields do not filter.
                return _db.TA_PART.Where(p=>p.PartCode==model.PartCode).ToList();
            }
        }
    }
}
