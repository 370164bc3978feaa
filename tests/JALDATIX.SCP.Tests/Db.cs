using JALDATIX.SCP.Models;

namespace JALDATIX.SCP.Tests
{
    /// <summary>
    /// Puts in the rows a test needs, through ScpEntities as a caller would.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// Each call saves in its own context, so the rows are committed before the code under test
        /// reads them.
        /// </summary>
        public static void Add<T>(params T[] rows) where T : class
        {
            using (ScpEntities db = EntitiesFactory.CreateScpInstance())
            {
                db.Set<T>().AddRange(rows);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The text runs as given, with no parameters.
        /// </summary>
        public static void Sql(string sql)
        {
            using (ScpEntities db = EntitiesFactory.CreateScpInstance())
            {
                db.Database.ExecuteSqlCommand(sql);
            }
        }
    }
}
