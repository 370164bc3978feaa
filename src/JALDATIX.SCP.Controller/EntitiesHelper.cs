/*
 * Generic Entity Framework query helpers that filter, sort, project and page any entity set,
 * returning the total match count through an out parameter. The first three create and dispose
 * their own context; the two descending helpers use a caller-supplied DbContext and leave its
 * lifetime to the caller. Each helper queries twice, once for the count and once for the rows.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace JALDATIX.SCP.Controller
{
    public static class EntitiesHelper
    {
        /// <summary>
        /// 通用方法-按条件和排序
        /// </summary>
        public static List<object> GetModeList_genaral<T, TKey>(Expression<Func<T, object>> select, Expression<Func<T, bool>> where, Expression<Func<T, TKey>> order,  out int count) where T : class
        {
            using (DbContext db = JALDATIX.SCP.Models.EntitiesFactory.CreateScpInstance())
            {
                count = db.Set<T>().Where(where).Count();

                return db.Set<T>().Where(where).OrderBy(order).Select(select).ToList<object>();
            }
        }

        public static List<object> GetPagedModelListAsc<T, TKey>(Expression<Func<T, object>> select, Expression<Func<T, bool>> where, Expression<Func<T, TKey>> order, int pageIndex, int pageSize, out int total) where T : class
        {
            using (DbContext db = JALDATIX.SCP.Models.EntitiesFactory.CreateScpInstance())
            {
                total = db.Set<T>().Where(where).Count();

                // pageIndex is 1-based here: pageIndex 3 with pageSize 20 skips 40 rows and
                // returns rows 41 to 60.
                return db.Set<T>().Where(where).OrderBy(order).Select(select).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList<object>();
            }
        }
        public static List<T> GetPagedDataAsc<T, TKey>(Expression<Func<T, T>> select, Expression<Func<T, bool>> where, Expression<Func<T, TKey>> order, int pageIndex, int pageSize, out int total) where T : class
        {
            using (DbContext db = JALDATIX.SCP.Models.EntitiesFactory.CreateScpInstance())
            {
                // Compiling the predicate turns Where into an in-memory filter, so every row of
                // the set is loaded before counting and paging.
                total = db.Set<T>().Where(where.Compile()).AsQueryable().Count();

                return db.Set<T>().Where(where.Compile()).AsQueryable().OrderBy(order).Select(select).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList<T>();
            }
        }
        public static List<object> GetPagedDataDesc<T, TKey>(DbContext db, Expression<Func<T, object>> select, Expression<Func<T, bool>> where, Expression<Func<T, TKey>> order, int pageIndex, int pageSize, out int total) where T : class
        {
            total = db.Set<T>().Where(where).Count();

            // pageIndex is 0-based here, unlike the ascending helpers: pageIndex 3 with pageSize
            // 20 skips 60 rows.
            return db.Set<T>().Where(where).OrderByDescending(order).Select(select).Skip(pageIndex * pageSize).Take(pageSize).ToList<object>();
        }

        /// <summary>
        /// 泛型分页方法
        /// </summary>
        public static List<T> GetPagedList<T, TKey>(DbContext db, Expression<Func<T, TKey>> order, int pageIndex, int pageSize, out int total) where T : class
        {
            // No filter is applied, so total is the row count of the whole table.
            total = db.Set<T>().Count();

            return db.Set<T>().OrderByDescending(order).Skip(pageIndex * pageSize).Take(pageSize).ToList<T>();
        }

 
    }
}
