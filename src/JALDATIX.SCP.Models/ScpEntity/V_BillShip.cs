/*
 * Shipping view row from public.V_BillShip; its bill column is Bill, not BillNum.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 发货单视图
    /// </summary>
    public class V_BillShip
    {
        public int UID { get; set; }
        public string Bill { get; set; }
    }
}
