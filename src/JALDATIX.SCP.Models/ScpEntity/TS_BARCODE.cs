/*
 * Barcode record that sits outside the EF model: ScpEntities has no set for it, and it has no UID
 * or ID property. It carries part, batch, vendor batch, quantity, units, pack quantity, production
 * date and an int PoBillLine.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 条码
    /// </summary>
    public class TS_BARCODE
    {
        public string BarCode { get; set; }
        public string FullBarCode { get; set; }
        public string PartCode { get; set; }
        public string Batch { get; set; }
        public decimal Qty { get; set; }
        public string PoUnit { get; set; }
        public string LocUnit { get; set; }
        public int State { get; set; }
        public DateTime ProduceDate { get; set; }
        public int PoBillLine { get; set; }
        public string VendBatch { get; set; }
        public decimal PackQty { get; set; }
    }
}
