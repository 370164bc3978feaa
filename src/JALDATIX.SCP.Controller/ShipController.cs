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
                var list = context.TF_ASN.SingleOrDefault(p => p.UID == id);
                if (list!=null)
                    context.TF_ASN.Remove(list);
                context.SaveChanges();
            }
        }
    }
}
