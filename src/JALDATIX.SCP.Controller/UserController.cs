namespace JALDATIX.SCP.Controller
{
    /// <summary>
    /// 用户表
    /// </summary>
    public class UserController
    {
    }
}
