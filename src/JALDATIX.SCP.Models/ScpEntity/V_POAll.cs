/*
 * Purchase order view row from public.V_POAll, exposing only UID and BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 采购订单视图
    /// </summary>
    public class V_POAll
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
    }
}
