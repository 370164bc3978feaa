/*
 * Invoice line that sits outside the EF model: ScpEntities has no set for it, and it has no UID or
 * ID key. Each line points to a purchase order line through PoBillNum and PoLineNum and carries
 * price, currency, tax and tax amount.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发票明细
    /// </summary>
    public class TB_INVOICE_DETAIL
    {
        public string PartCode { get; set; }
        public decimal Qty { get; set; }
        public string PoUnit { get; set; }
        public string LocUnit { get; set; }
        public int State { get; set; }
        public DateTime ProduceDate { get; set; }
        public string PoBillNum { get; set; }
        public int PoLineNum { get; set; }
        public decimal Price { get; set; }
        public decimal PackQty { get; set; }
        public string Currency { get; set; }
        public decimal Tax { get; set; }
        public decimal TaxAmt { get; set; }
    }
}
