/*
 * Queries TA_VENDER records: all of them, or those with a given name.
 */
using System.Collections.Generic;
using System.Linq;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Controller
{
    public class SupplierController
    {
        public static List<TA_VENDER> GetlistByName(TA_VENDER model)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                // Uses exact equality on VendName and reads only that field of the model; an empty
                // list means no match.
                return context.TA_VENDER.Where(p => p.VendName == model.VendName).ToList();
            }
        }

        public static List<TA_VENDER> Getlist()
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.TA_VENDER.ToList();
            }
        }
    }
}
