/*
 * Looks up ASN headers and detail rows by id, bill number, vendor and line. Each method opens its
 * own ScpEntities context from EntitiesFactory, runs one query and disposes the context before
 * returning, so calls share no state.
 */
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace JALDATIX.SCP.Controller
{
    public  class ASNController
    {
        public static TF_ASN GetDetaillistByuid(int uid)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
               // SingleOrDefault returns null when no row has this UID and throws if more than one
               // does.
               return _db.TF_ASN.SingleOrDefault(p => p.UID == uid);
            }
        }
        public static TF_ASN GetASNlist(string billnum, string vendid)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.TF_ASN.FirstOrDefault(p => p.PoBillNum == billnum && p.VendId == vendid);
            }
        }
        public static TF_ASN_DETAIL GetASNlistDetail(string billnum)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                return _db.TF_ASN_DETAIL.FirstOrDefault(p =>p.PoBillNum == billnum);
            }
        }
        public static TF_ASN_DETAIL GetASNlistDetailByLine(string billnum,int linenum)
        {
            using (ScpEntities _db = EntitiesFactory.CreateScpInstance())
            {
                // Filters on BillNum rather than PoBillNum, which the other lookups use; two
                // matching rows for the same line make SingleOrDefault throw.
                return _db.TF_ASN_DETAIL.SingleOrDefault(p => p.BillNum == billnum && p.PoLineNum==linenum);
            }
        }
    }

}
