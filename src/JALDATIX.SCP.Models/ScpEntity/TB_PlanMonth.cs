/*
 * Monthly plan row in public.TB_PlanMonth, keyed by ID, with a string send flag and a send time.
 */
using System;

namespace JALDATIX.SCP.Models.ScpEntity
{
    /// <summary>
    /// 月度计划
    /// </summary>
    public class TB_PlanMonth
    {
        public int ID { get; set; }
        public string IsSend { get; set; }
        public DateTime SendTime { get; set; }
    }
}
