/*
 * Checks the generic query helpers of EntitiesHelper on TA_PART. Each helper takes a projection, a
 * filter and an ordering key, returns the matching rows or page, and reports the total match count
 * through the out parameter.
 */
using System.Linq;
using JALDATIX.SCP.Controller;
using JALDATIX.SCP.Models;
using JALDATIX.SCP.Models.ScpEntity;
using Xunit;

namespace JALDATIX.SCP.Tests
{
    /// <summary>
    /// The generic filtered, ordered and paged queries.
    /// </summary>
    public class EntitiesHelperTests
    {
        [Fact]
        public void RowsAreFilteredOrderedCountedAndPaged()
        {
            var parts = new[] { new TA_PART { PartCode = "T12" }, new TA_PART { PartCode = "T12" }, new TA_PART { PartCode = "T12-X" }, new TA_PART { PartCode = "T12" } };
            Db.Add(parts);
            // EF fills the generated UIDs on save; the assertions rely on them rising in insertion
            // order.
            var uids = parts.Where(p => p.PartCode == "T12").Select(p => p.UID).ToArray();
            int count;

            var all = EntitiesHelper.GetModeList_genaral<TA_PART, int>(p => p, p => p.PartCode == "T12", p => p.UID, out count);
            Assert.Equal(3, count);
            Assert.Equal(uids, all.Cast<TA_PART>().Select(p => p.UID));

            // These ascending helpers count pages from 1: page 2 of size 2 skips two of the three
            // matches and leaves only uids[2].
            var secondPage = EntitiesHelper.GetPagedModelListAsc<TA_PART, int>(p => p, p => p.PartCode == "T12", p => p.UID, 2, 2, out count);
            Assert.Equal(3, count);
            Assert.Equal(new[] { uids[2] }, secondPage.Cast<TA_PART>().Select(p => p.UID));

            var firstPage = EntitiesHelper.GetPagedDataAsc<TA_PART, int>(p => p, p => p.PartCode == "T12", p => p.UID, 1, 2, out count);
            Assert.Equal(3, count);
            Assert.Equal(new[] { uids[0], uids[1] }, firstPage.Select(p => p.UID));

            using (ScpEntities db = EntitiesFactory.CreateScpInstance())
            {
                // The descending helpers count pages from 0: page 0 of size 2 gives uids[2] then
                // uids[1]. GetPagedList, which takes no filter, gives page 1 as the third and
                // fourth of all parts, newest first.
                var descending = EntitiesHelper.GetPagedDataDesc<TA_PART, int>(db, p => p, p => p.PartCode == "T12", p => p.UID, 0, 2, out count);
                Assert.Equal(3, count);
                Assert.Equal(new[] { uids[2], uids[1] }, descending.Cast<TA_PART>().Select(p => p.UID));

                var everyPart = PartController.Getlist().Select(p => p.UID).OrderByDescending(uid => uid).ToList();
                var newest = EntitiesHelper.GetPagedList<TA_PART, int>(db, p => p.UID, 1, 2, out count);
                Assert.Equal(everyPart.Count, count);
                Assert.Equal(everyPart.Skip(2).Take(2), newest.Select(p => p.UID));
            }
        }
    }
}
