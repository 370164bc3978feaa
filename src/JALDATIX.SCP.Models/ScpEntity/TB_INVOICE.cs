/*
 * Invoice header in public.TB_INVOICE, keyed by UID; it holds a BillNum and a separate InvoiceNum,
 * along with the vendor, state, remark, operator and bill time.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发票
    /// </summary>
    public class TB_INVOICE
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
        public string InvoiceNum { get; set; }
        public string VendId { get; set; }
        public int State { get; set; }
        public string Remark { get; set; }
        public string OperName { get; set; }
        public DateTime BillTime { get; set; }
    }
}
