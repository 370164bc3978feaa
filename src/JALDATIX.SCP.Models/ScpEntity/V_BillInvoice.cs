/*
 * Invoice view row from public.V_BillInvoice, exposing only UID and BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发票视图
    /// </summary>
    public class V_BillInvoice
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
    }
}
