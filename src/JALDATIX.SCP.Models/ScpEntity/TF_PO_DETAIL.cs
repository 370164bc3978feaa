/*
 * Purchase order line in public.TF_PO_DETAIL, keyed by UID. It is tied to its TF_PO only by the
 * shared BillNum value and is numbered by ErpLineNum. The example leaves State unset, so it is 0;
 * UmConv is nullable.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 采购订单明细
    /// </summary>
    public class TF_PO_DETAIL
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
        public int ErpLineNum { get; set; }
        public string PartCode { get; set; }
        public decimal BillQty { get; set; }
        public string PoUnit { get; set; }
        public string LocUnit { get; set; }
        public int State { get; set; }
        public DateTime DueDate { get; set; }
        public decimal Price { get; set; }
        public decimal PackQty { get; set; }
        public string Currency { get; set; }
        public decimal? UmConv { get; set; }
    }
}
