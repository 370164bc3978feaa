/*
 * Shipping notice header in public.TF_ASN, keyed by UID; PoBillNum names the purchase order it
 * ships against, stored as a plain value.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发货单(ASN)
    /// </summary>
    public class TF_ASN
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
        public string PoBillNum { get; set; }
        public string VendId { get; set; }
        public string OperName { get; set; }
        public DateTime BillTime { get; set; }
    }
}
