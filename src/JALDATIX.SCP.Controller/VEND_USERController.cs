/*
 * Looks up one supplier account by UID through a context that is created and disposed inside the
 * call.
 */
using System.Linq;
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;

namespace JALDATIX.SCP.Controller
{
    /// <summary>
    /// 供应商账户接口.
    /// </summary>
    public class VEND_USERController
    {
        /// <summary>
        /// 根据ID获取供应商账户.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>TA_VEND_USER.</returns>
        public static TA_VEND_USER GetVendUserModel(int id)
        {
            using (ScpEntities db = EntitiesFactory.CreateScpInstance())
            {
                // SingleOrDefault returns null when no row has this UID and throws if more than
                // one row matches.
                return db.TA_VEND_USER.SingleOrDefault(p => p.UID == id);
            }
        }

    }
}
