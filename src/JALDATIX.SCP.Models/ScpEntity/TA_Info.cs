namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 通知
    /// </summary>
    public class TA_Info
    {
        public int ID { get; set; }
    }
}
