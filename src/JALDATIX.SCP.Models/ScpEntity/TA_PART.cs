/*
 * Part row in public.TA_PART, keyed by UID, with its part code.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 零件
    /// </summary>
    public class TA_PART
    {
        public int UID { get; set; }
        public string PartCode { get; set; }
    }
}
