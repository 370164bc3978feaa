/*
 * Vendor account row in public.TA_VEND_USER, with only its UID key mapped.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 供应商账户
    /// </summary>
    public class TA_VEND_USER
    {
        public int UID { get; set; }
    }
}
