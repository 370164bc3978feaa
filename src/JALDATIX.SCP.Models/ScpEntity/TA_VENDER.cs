/*
 * Vendor row in public.TA_VENDER, keyed by UID; TF_PO, TF_ASN and TB_INVOICE also hold a VendId
 * value.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class TA_VENDER
    {
        public int UID { get; set; }
        public string VendId { get; set; }
        public string VendName { get; set; }
        public string Email { get; set; }
    }
}
