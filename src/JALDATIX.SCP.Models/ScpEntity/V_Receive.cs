/*
 * Receipt view row from public.V_Receive, exposing only UID and BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 收货单视图
    /// </summary>
    public class V_Receive
    {
        public int UID { get; set; }
        public string BillNum { get; set; }
    }
}
