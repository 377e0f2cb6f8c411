/*
 * Tests the rank command, which reads rows of domain, product title and keyword from a workbook's
 * first sheet and writes each row's rank into column four. In a seven-column sheet it also fills
 * the actual title and two yes/no columns. Catalog's products go to the shared site server. Each
 * test writes a workbook, runs Program.Main and reads the cells back.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace AlibabaApp.Tests
{
    public class RankJobTests
    {
        /// <summary>
        /// "zeta lamp" matches 41 products: alpha's is 2nd, beta's 41st (page 2). "zeta torch" finds
        /// gamma's One first, then its Two and Three. "#1 pick" matches 39: delta's is 39th (page 2).
        /// </summary>
        public static IEnumerable<string> Catalog()
        {
            // This single filler puts alpha's lamp at place 2.
            yield return "filler\t1\tZeta Lamp 1\t\t";
            yield return "alpha\t2\tZeta Lamp Alpha\t\t";
            // Ids 3 to 40 give 38 more fillers, so beta's lamp, after alpha's, lands at place 41.
            for (int i = 3; i <= 40; i++)
            {
                yield return "filler\t" + i + "\tZeta Lamp " + i + "\t\t";
            }
            yield return "beta\t41\tZeta Lamp Beta\t\t";
            yield return "filler\t42\tZeta Torch Filler\t\t";
            yield return "gamma\t43\tZeta Torch Gamma One\t\t";
            yield return "gamma\t44\tZeta Torch Gamma Two\t\t";
            yield return "gamma\t45\tZeta Torch Gamma Three\t\t";
            // The 38 fillers have ids 61 to 638 and put delta's pick at place 39.
            for (int i = 1; i <= 38; i++)
            {
                yield return "filler\t6" + i + "\tPick #1 Filler " + i + "\t\t";
            }
            yield return "delta\t46\tPick #1 Delta\t\t";
            // This title holds an ampersand. It also matches "zeta torch", but it comes after One,
            // Two and Three.
            yield return "gamma\t47\tZeta Torch Gamma R&D\t\t";
        }

        [Fact]
        public void RankFillsWholeSiteRanks()
        {
            Site.Start();
            // The row with no domain or title has keyword "zeta alpha", which only alpha's lamp
            // matches, and it is expected to get rank 1.
            string path = Workbooks.Write(
                new object[] { "域名", "产品标题", "关键词", "排名" },
                new object[] { "alpha.en.alibaba.com", "Zeta Lamp Alpha", "zeta lamp" },
                new object[] { null, null, "zeta alpha" },
                new object[] { "beta.en.alibaba.com", "Zeta Lamp Beta", "zeta lamp" },
                new object[] { "nomatch.en.alibaba.com", "Nothing", "zeta lamp" },
                new object[] { "beta.en.alibaba.com", "Zeta Lamp Beta", "/" },
                new object[] { "beta.en.alibaba.com", "Zeta Lamp Beta", "zeta lamp", "9" },
                new object[] { "delta.en.alibaba.com", "Pick #1 Delta", "#1 pick" });

            Assert.Equal(0, Program.Main(new[] { "rank", path }));

            Assert.Equal("2", Workbooks.Cell(path, 2, 4));
            Assert.Equal("1", Workbooks.Cell(path, 3, 4));
            Assert.Equal("41", Workbooks.Cell(path, 4, 4));
            // An unknown shop gets "/".
            Assert.Equal("/", Workbooks.Cell(path, 5, 4));
            // A keyword of "/" is written back as "/" without a search.
            Assert.Equal("/", Workbooks.Cell(path, 6, 4));
            // A rank already in the cell stays, though beta's lamp is really at place 41.
            Assert.Equal("9", Workbooks.Cell(path, 7, 4));
            // A keyword starting with "#" is searched like any other and finds delta's pick at
            // place 39.
            Assert.Equal("39", Workbooks.Cell(path, 8, 4));
        }

        [Fact]
        public void RankFillsShowcaseColumns()
        {
            Site.Start();
            string path = Workbooks.Write(
                new object[] { "域名", "产品标题", "关键词", "排名", "实际标题", "是否橱窗产品", "标题是否一致" },
                new object[] { "gamma.en.alibaba.com", "Zeta Torch Gamma Two", "zeta torch" },
                new object[] { "gamma.en.alibaba.com", "Zeta Torch Gamma One", "gamma one" },
                new object[] { "gamma.en.alibaba.com", "Zeta Torch Gamma One", "gamma three" },
                new object[] { "gamma.en.alibaba.com", "Zeta Torch Gamma R&D", "gamma r&d" });

            Assert.Equal(0, Program.Main(new[] { "rank", path }));

            // Gamma's first hit for "zeta torch" is One, behind the filler. The actual title
            // differs from the Two given, so the last column reads 否.
            Assert.Equal(new[] { "2", "Zeta Torch Gamma One", "是", "否" }, Workbooks.Row(path, 2, 4, 7));
            Assert.Equal(new[] { "1", "Zeta Torch Gamma One", "是", "是" }, Workbooks.Row(path, 3, 4, 7));
            // Here the actual title, Three, differs from the One given. Both yes/no columns read
            // 否.
            Assert.Equal(new[] { "1", "Zeta Torch Gamma Three", "否", "否" }, Workbooks.Row(path, 4, 4, 7));
            // The ampersand title is found and counts as the same title.
            Assert.Equal(new[] { "1", "Zeta Torch Gamma R&D", "是", "是" }, Workbooks.Row(path, 5, 4, 7));
        }

        [Fact]
        public void RankRefusesWorkbookWithoutRankColumn()
        {
            string path = Workbooks.Write(
                new object[] { "域名", "产品标题", "关键词" },
                new object[] { "alpha.en.alibaba.com", "Zeta Lamp Alpha", "zeta lamp" });
            byte[] before = File.ReadAllBytes(path);

            Assert.Equal(1, Program.Main(new[] { "rank", path }));
            // The run fails with exit code 1, and the file stays byte for byte as it was.
            Assert.Equal(before, File.ReadAllBytes(path));
        }
    }
}
