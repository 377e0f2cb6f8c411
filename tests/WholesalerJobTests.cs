/*
 * Tests the wholesaler command, which lists each domain's products and writes one sheet row per
 * keyword. Domain, link, title and model go only on a product's first row. Catalog's products go
 * to the shared site server. The second test checks WholesalerBLL's page check and its row writing
 * on its own.
 */
using AlibabaApp.Bll;
using AlibabaApp.Model.Wholesaler;
using AlibabaRankApp.Model;
using System.Collections.Generic;
using Xunit;

namespace AlibabaApp.Tests
{
    public class WholesalerJobTests
    {
        /// <summary>
        /// wsone has 18 products (two list pages of 16), each with two keywords and a model number,
        /// except the 5th (no keywords) and the 7th (no model number); wstwo has two.
        /// </summary>
        public static IEnumerable<string> Catalog()
        {
            for (int i = 1; i <= 18; i++)
            {
                // Ids are "80" plus i, 801 to 8018, and keywords are kw{i}a and kw{i}b. Item 5
                // gets an empty keyword field and item 7 an empty model.
                yield return "wsone\t80" + i + "\tWsone Item " + i + "\t" + (i == 5 ? "" : "kw" + i + "a,kw" + i + "b") + "\t" + (i == 7 ? "" : "M" + i);
            }
            yield return "wstwo\t9001\tWstwo Item 1\tsolo\tT1";
            yield return "wstwo\t9002\tWstwo Item 2\tpair a,pair b\tT2";
        }

        [Fact]
        public void WholesalerExportsEveryProductsKeywords()
        {
            Site.Start();
            string path = Workbooks.NewPath();
            string output;

            // The unknown domain makes the exit code 1, yet the other two domains are still
            // written. Output shows that domain's first list page URL, then a tab.
            Assert.Equal(1, Cli.Run(out output, "wholesaler", path, "wsone.en.alibaba.com", "nosuch.en.alibaba.com", "wstwo.en.alibaba.com"));
            Assert.Contains("http://nosuch.en.alibaba.com/productlist-1.html?isGallery=Y&scene=ws\t", output);

            Assert.Equal(new[] { "域名", "产品链接", "产品标题", "型号", "关键词" }, Workbooks.Row(path, 1, 1, 5));
            // Items 1 to 4 fill rows 2 to 9 with two rows each.
            Assert.Equal(new[] { "wsone.en.alibaba.com", "wsone.en.alibaba.com/product/801/Wsone_Item_1.html", "Wsone Item 1", "M1", "kw1a" }, Workbooks.Row(path, 2, 1, 5));
            // A product's later keyword rows leave the first four columns empty.
            Assert.Equal(new string[] { null, null, null, null, "kw1b" }, Workbooks.Row(path, 3, 1, 5));
            // Item 5 has no keywords, so it takes one row, row 10, with "/" as its keyword.
            Assert.Equal(new[] { "wsone.en.alibaba.com", "wsone.en.alibaba.com/product/805/Wsone_Item_5.html", "Wsone Item 5", "M5", "/" }, Workbooks.Row(path, 10, 1, 5));
            // With no model the cell stays empty. Item 6 filled rows 11 and 12, so item 7 starts
            // at row 13.
            Assert.Equal(new[] { "wsone.en.alibaba.com", "wsone.en.alibaba.com/product/807/Wsone_Item_7.html", "Wsone Item 7", null, "kw7a" }, Workbooks.Row(path, 13, 1, 5));
            // Items 8 to 17 fill rows 15 to 34, so item 18 starts at row 35. Its link is
            // domain/product/id/title, with spaces turned into underscores.
            Assert.Equal(new[] { "wsone.en.alibaba.com", "wsone.en.alibaba.com/product/8018/Wsone_Item_18.html", "Wsone Item 18", "M18", "kw18a" }, Workbooks.Row(path, 35, 1, 5));
            // wstwo starts at row 37, right after item 18's second row, 36. The unknown domain
            // added no rows.
            Assert.Equal(new[] { "wstwo.en.alibaba.com", "wstwo.en.alibaba.com/product/9001/Wstwo_Item_1.html", "Wstwo Item 1", "T1", "solo" }, Workbooks.Row(path, 37, 1, 5));
            Assert.Equal("pair b", Workbooks.Cell(path, 39, 5));
            // wstwo's second item ends at row 39, so row 40 is empty.
            Assert.Null(Workbooks.Cell(path, 40, 5));
        }

        [Fact]
        public void GetOneProductChecksThePageAndSaveItemSkipsEmptyKeywords()
        {
            WholesalerProductItem item = new WholesalerProductItem { ProductLink = "wsone.en.alibaba.com/product/801/Wsone_Item_1.html" };
            // A bare page with no product details gives PAGE_PARSE_ERROR in the returned result.
            Assert.Equal("PAGE_PARSE_ERROR", WholesalerBLL.GetOneProduct("<html>another product</html>", ref item).Code);

            string path = Workbooks.Write(new object[] { "域名", "产品链接", "产品标题", "型号", "关键词" });
            // The workbook holds only the header row, and the domain list is empty, so SaveItem is
            // tested on its own.
            WholesalerBLL bll = new WholesalerBLL(path, new List<string>());
            // "a,,b" writes "a" and "b" on rows 2 and 3 and skips the empty keyword. Position ends
            // at 4, the next free row.
            Assert.Equal(ExecState.Success, bll.SaveItem(new WholesalerProductItem { Domain = "d", Keywords = "a,,b" }).State);
            Assert.Equal(4, bll.Position);
            Assert.Equal("a", Workbooks.Cell(path, 2, 5));
            Assert.Equal("b", Workbooks.Cell(path, 3, 5));
        }
    }
}
