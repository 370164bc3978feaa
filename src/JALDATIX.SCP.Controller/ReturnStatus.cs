using System.ComponentModel;

namespace JALDATIX.SCP.Controller
{
    /// <summary>
    /// 返回状态信息
    /// </summary>
    public enum ReturnStatus
    {
        /// <summary>
        /// 失败（警告）
        /// </summary>
        [Description("失败")]
        Failed =0,
        /// <summary>
        /// 成功
        /// </summary>
        [Description("成功")]
        Succeed =1,
    }
}
