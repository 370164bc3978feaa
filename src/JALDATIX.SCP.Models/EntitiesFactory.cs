using System;

namespace JALDATIX.SCP.Models
{
    /// <summary>
    /// 数据库实体工厂
    /// </summary>
    public static class EntitiesFactory
    {
        /// <summary>
        /// 创建新的SCP实体
        /// </summary>
        public static ScpEntities CreateScpInstance()
        {
            return new ScpEntities();
        }

        /// <summary>
        /// 保存实体的修改
        /// </summary>
        public static void SaveDb(ScpEntities db)
        {
            db.SaveChanges();
        }
    }

    /// <summary>
    /// 缓存
    /// </summary>
    public static class ScpCache
    {
        /// <summary>
        /// 获取服务器时间
        /// </summary>
        public static DateTime GetServerTime()
        {
            return DateTime.Now;
        }
    }
}
