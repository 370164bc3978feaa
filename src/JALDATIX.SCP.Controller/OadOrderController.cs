/*
 * Declares a public controller class that has no members.
 */
namespace JALDATIX.SCP.Controller
{
    public class OadOrderController
    {
    }
}
