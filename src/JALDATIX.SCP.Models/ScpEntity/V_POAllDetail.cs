/*
 * Purchase order line view row from public.V_POAllDetail, exposing only UID and BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 采购订单明细视图
    /// </summary>
    public class V_POAllDetail
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
    }
}
