/*
 * Tests the insiterank command against the shared site. Each keyword prints a tab-separated line
 * with the keyword, the seller's place and the product title, or slashes when the seller has no
 * match. A wrong token gives exit code 1 and the no-rank line.
 */
using AlibabaApp.Bll;
using System.Collections.Generic;
using Xunit;

namespace AlibabaApp.Tests
{
    public class InSiteRankJobTests
    {
        /// <summary>
        /// "omega fan" matches 1,236 products; the seller's best-placed one is the 1,235th.
        /// "r&d kit" matches only the seller's kit, whose title holds an ampersand.
        /// </summary>
        public static IEnumerable<string> Catalog()
        {
            // With 1,234 fillers ahead of them, the seller's Pro lands at place 1,235 and its Lite
            // at 1,236.
            for (int i = 1; i <= 1234; i++)
            {
                yield return "filler\t5" + i + "\tOmega Fan " + i + "\t\t";
            }
            yield return "seller\t7001\tOmega Fan Seller Pro\t\t";
            yield return "seller\t7002\tOmega Fan Seller Lite\t\t";
            yield return "seller\t7003\tR&D Kit Seller\t\t";
        }

        [Fact]
        public void InSiteRankPrintsTheSellersPlaceAndTitle()
        {
            // Start returns at once after its first call, so each test can call it whatever order
            // the tests run in.
            Site.Start();
            string output;

            // Only other shops sell zeta lamps, so that keyword prints slashes for both place and
            // title.
            Assert.Equal(0, Cli.Run(out output, "insiterank", "shop=seller; ctoken=abc", "abc", "omega fan", "zeta lamp", "r&d kit"));
            Assert.Equal("omega fan\t1235\tOmega Fan Seller Pro\nzeta lamp\t/\t/\nr&d kit\t1\tR&D Kit Seller\n", output);
        }

        [Fact]
        public void InSiteRankWithWrongTokenFindsNoRankData()
        {
            Site.Start();
            string output;

            Assert.Equal(1, Cli.Run(out output, "insiterank", "shop=seller; ctoken=abc", "xyz", "omega fan"));
            Assert.Equal("omega fan\t没有查询到排名\n", output);
            // Besides the printed line, the result object for the keyword carries the NO_RANK_DATA
            // code.
            Assert.Equal("NO_RANK_DATA", InSiteRankBLL.GetRank("omega fan").Code);
        }
    }
}
