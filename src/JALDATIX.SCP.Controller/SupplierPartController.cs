/*
 * Declares a controller class that has no members.
 */
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Controller
{
    public class SupplierPartController
    {        
    }
}
