/*
 * Deletes a TF_ASN row by UID in its own context.
 */
using System.Collections.Generic;
using System.Linq;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Controller
{
    public class ShipController
    {
        public static void DeleteById(int id)
        {
            using (ScpEntities context=EntitiesFactory.CreateScpInstance())
            {
                var model = context.TF_ASN.SingleOrDefault(p => p.UID == id);
                // A missing UID is skipped silently; SaveChanges then writes nothing.
                if (model!=null)
                    context.TF_ASN.Remove(model);
                context.SaveChanges();
            }
        }
    }
}
