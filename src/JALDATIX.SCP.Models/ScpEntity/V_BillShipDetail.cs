/*
 * Shipping line view row from public.V_BillShipDetail, exposing only UID and BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发货单明细视图
    /// </summary>
    public class V_BillShipDetail
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
    }
}
