/*
 * Shipping notice line in public.TF_ASN_DETAIL, keyed by UID. BillNum ties it to its TF_ASN
 * header, and PoBillNum with PoLineNum ties it to an order line, all as plain values. UmConv is
 * nullable, unlike the UmConv of TS_UNI_API.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发货单明细
    /// </summary>
    public class TF_ASN_DETAIL
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
        public string PoBillNum { get; set; }
        public int PoLineNum { get; set; }
        public string PartCode { get; set; }
        public string Batch { get; set; }
        public decimal BillQty { get; set; }
        public string PoUnit { get; set; }
        public string LocUnit { get; set; }
        public int State { get; set; }
        public DateTime ProduceDate { get; set; }
        public string VendBatch { get; set; }
        public decimal Price { get; set; }
        public decimal PackQty { get; set; }
        public string Currency { get; set; }
        public decimal? UmConv { get; set; }
    }
}
