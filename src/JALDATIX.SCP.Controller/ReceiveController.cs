/*
 * Fetches the single V_Receive row for a BillNum in a short-lived context. It gives null when none
 * exists and throws when several match.
 */
using System.Linq;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Controller
{
    public class ReceiveController
    {
        public static V_Receive GetlistByBillNum(string billnum)
        {
            using (ScpEntities context = EntitiesFactory.CreateScpInstance())
            {
                return context.V_Receive.SingleOrDefault(p => p.BillNum == billnum);
            }
        }
    }
}
