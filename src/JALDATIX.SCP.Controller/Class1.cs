/*
 * Declares a public class in the controller namespace with no members.
 */
namespace JALDATIX.SCP.Controller
{
   public class Class1
    {
    }
}
