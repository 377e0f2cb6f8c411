/*
 * Tests the visitors command and MyVisitorsBLL.GetPageInfo on "my visitors" pages built in memory.
 * Page joins a pager made of Link and Active parts with rows of escaped search words, and Save
 * writes the page to its own file. The command prints each file's path with its page index and
 * page count, then every search word on a line of its own.
 */
using AlibabaApp.Bll;
using AlibabaApp.Model;
using AlibabaRankApp.Model;
using System.IO;
using Xunit;

namespace AlibabaApp.Tests
{
    public class VisitorsJobTests
    {
        private static string Link(string text)
        {
            // A pager entry that is not the current page. It may hold a page number or a word such
            // as next.
            return "<a href=\"javascript:void(0)\">" + text + "</a>";
        }

        private static string Active(int page)
        {
            // Marks the current page. The test expects page index to come from this span.
            return "<span class=\"ui-pagination-active\">" + page + "</span>";
        }

        /// <summary>
        /// A saved "my visitors" page: the pager, then one table row per visitor, whose
        /// data-text holds the escaped &lt;div&gt; words.
        /// </summary>
        private static string Page(string pager, params string[][] rows)
        {
            string html = "<html><body><div id=\"J-pagination\" class=\"ui-pagination\">" + pager + "</div><table class=\"visitors-tbl\">";
            foreach (string[] words in rows)
            {
                html += "<tr class=\"J-visitors-table-tr\"><td class=\"search-keywords\" data-text=\"";
                foreach (string word in words)
                {
                    html += "&lt;div&gt;" + word + "&lt;/div&gt;";
                }
                html += "\"></td></tr>";
            }
            return html + "</table></body></html>";
        }

        private static string Save(string html)
        {
            // NewPath makes a fresh random folder each time, so two saved pages never share a
            // path.
            string path = Path.ChangeExtension(Workbooks.NewPath(), ".html");
            File.WriteAllText(path, html);
            return path;
        }

        [Fact]
        public void VisitorsPrintsPagesAndSearchWords()
        {
            // Page 1 is active and the links go up to 3. The page count is 3, and the next link
            // does not count as a page.
            string first = Save(Page(Active(1) + Link("2") + Link("3") + Link("next"), new[] { "led bulb", "e27 bulb" }, new[] { "solar light" }));
            string second = Save(Page(Link("previous") + Link("1") + Active(2) + Link("3") + Link("next"), new[] { " garden lamp " }));
            string output;

            Assert.Equal(0, Cli.Run(out output, "visitors", first, second));
            // The second page's " garden lamp " comes out trimmed.
            Assert.Equal(first + "\t1/3\nled bulb\ne27 bulb\nsolar light\n" + second + "\t2/3\ngarden lamp\n", output);
        }

        [Fact]
        public void GetPageInfoReadsLastPageSinglePageAndNoData()
        {
            PageInfo info;
            // On the last page there is no next link, so the count equals the active page, 2.
            Assert.Equal(ExecState.Success, MyVisitorsBLL.GetPageInfo(Page(Link("previous") + Link("1") + Active(2)), out info).State);
            Assert.Equal(2, info.PageIndex);
            Assert.Equal(2, info.PageCount);

            // A pager with only the active page 1 and a next link gives a count of 1.
            MyVisitorsBLL.GetPageInfo(Page(Active(1) + Link("next")), out info);
            Assert.Equal(1, info.PageCount);

            // The no-data banner comes before a normal pager. It still makes GetPageInfo return
            // NO_DATA_RESULT and set info to null.
            string noData = "<div style=\"display: block;\">抱歉，系统暂时没有统计到任何数据</div>" + Page(Active(1));
            Assert.Equal("NO_DATA_RESULT", MyVisitorsBLL.GetPageInfo(noData, out info).Code);
            Assert.Null(info);
        }
    }
}
