/*
 * Receipt line view row from public.V_ReceiveDetail, exposing only UID and BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 收货单明细视图
    /// </summary>
    public class V_ReceiveDetail
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
    }
}
