/*
 * Row of the unified interface table public.TS_UNI_API, keyed by UID; InterfaceType and TableName
 * are free strings. Its columns cover the TF_PO header fields VendId, ErpBillNum, Buyer,
 * BuyerPhone and ModType, the line fields ErpLineNum, PartCode, Price, PackQty, Currency and
 * UmConv, and further barcode, batch, invoice and tax columns. Every decimal, int and DateTime
 * here is non-nullable, so EF cannot load a row that holds NULL in any of those columns.
 */
using System;

namespace JALDATIX.SCP.Models.UniApiEntity
{
    /// <summary>
    /// 统一接口表
    /// </summary>
    public class TS_UNI_API
    {
        public int UID { get; set; }
        public string InterfaceType { get; set; }
        public string TableName { get; set; }
        public string BillNum { get; set; }
        public string PartCode { get; set; }
        public string Batch { get; set; }
        public string Barcode { get; set; }
        public decimal Qty { get; set; }
        public string PoUnit { get; set; }
        public string LocUnit { get; set; }
        public int State { get; set; }
        public string CreateOper { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime PutTime { get; set; }
        public string VendId { get; set; }
        public int BillType { get; set; }
        public int SubBillType { get; set; }
        public DateTime ValidDate { get; set; }
        public string ErpBillNum { get; set; }
        public int ErpLineNum { get; set; }
        public string VendBatch { get; set; }
        public string SourceBillNum { get; set; }
        public decimal Price { get; set; }
        public decimal PackQty { get; set; }
        public string Currency { get; set; }
        public string Attn { get; set; }
        public string Buyer { get; set; }
        public string BuyerPhone { get; set; }
        public string ModType { get; set; }
        public string Receiver { get; set; }
        /// <summary>
        /// This UmConv is non-nullable, while TF_PO_DETAIL.UmConv and TF_ASN_DETAIL.UmConv are
        /// decimal?.
        /// </summary>
        public decimal UmConv { get; set; }
        public string Invoice { get; set; }
        public decimal Tax { get; set; }
        public decimal TaxAmt { get; set; }
    }
}
