/*
 * History table row in public.TS_UNI_API_HIS, with only its UID key mapped.
 */
namespace JALDATIX.SCP.Models.UniApiEntity
{
    /// <summary>
    /// 统一接口历史表
    /// </summary>
    public class TS_UNI_API_HIS
    {
        public int UID { get; set; }
    }
}
