namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 通知视图
    /// </summary>
    public class V_Info
    {
        public int ID { get; set; }
    }
}
