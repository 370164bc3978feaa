/*
 * Purchase order header in public.TF_PO, keyed by UID. The example sets BillNum, VendId, State,
 * OperName, BillTime, ErpBillNum and Buyer, which leaves BuyerPhone and ModType null.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 采购订单
    /// </summary>
    public class TF_PO
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
        public string VendId { get; set; }
        public int State { get; set; }
        public string OperName { get; set; }
        public DateTime BillTime { get; set; }
        public string ErpBillNum { get; set; }
        public string Buyer { get; set; }
        public string BuyerPhone { get; set; }
        public string ModType { get; set; }
    }
}
