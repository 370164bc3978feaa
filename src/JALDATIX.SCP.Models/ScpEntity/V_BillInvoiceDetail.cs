/*
 * Invoice line view row from public.V_BillInvoiceDetail, exposing only UID and BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发票明细视图
    /// </summary>
    public class V_BillInvoiceDetail
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
    }
}
