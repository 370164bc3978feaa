/*
 * Shared data row in public.TB_PublicData, with only its ID key mapped.
 */
namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 公共数据
    /// </summary>
    public class TB_PublicData
    {
        public int ID { get; set; }
    }
}
