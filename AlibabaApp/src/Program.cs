/*
 * Command-line front end that picks one of four jobs by the first argument and returns 0 or 1 as
 * the exit code. rank reads a keyword workbook row by row through AlibabaRankBLL, pages through
 * search results with WebBLL until the row's shop is found, and saves each rank back. insiterank
 * stores the given cookie in GlobalBLL so that every later request carries it. visitors parses
 * pages saved on disk. wholesaler fetches each shop's list pages and product pages and saves the
 * rows through WholesalerBLL. Each step reports through an ExecResult, whose State decides whether
 * the job goes on.
 */
using AlibabaApp.Bll;
using AlibabaApp.Model;
using AlibabaApp.Model.Wholesaler;
using AlibabaRankApp.BLL;
using AlibabaRankApp.Model;
using AlibabaRankApp.Model.AlibabaRank;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using AlibabaRankModel = AlibabaRankApp.Model.AlibabaRank.AlibabaRankModel;

namespace AlibabaApp
{
    /// <summary>
    /// 程序入口：第一个参数是命令名
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            // With no arguments the command is empty, which falls to the default branch and prints
            // usage.
            string command = args.Length > 0 ? args[0] : "";
            // Matching is exact and case-sensitive, so "Rank" only prints usage.
            switch (command)
            {
                case "rank":
                    return Rank(args);
                case "insiterank":
                    return InSiteRank(args);
                case "visitors":
                    return Visitors(args);
                case "wholesaler":
                    return Wholesaler(args);
                default:
                    PrintUsage();
                    return 1;
            }
        }

        private static void PrintUsage()
        {
            Console.WriteLine("用法: AlibabaApp <命令> [参数]");
            Console.WriteLine("  rank <workbook.xlsx>                          填写关键词表的排名列（全站或橱窗模式）");
            Console.WriteLine("  insiterank <cookie> <csrf token> <keyword>…   查询已登录卖家的关键词排名");
            Console.WriteLine("  visitors <page.html>…                         读取保存的\"我的访客\"页面的页码和搜索词");
            Console.WriteLine("  wholesaler <workbook.xlsx> <shop host>…       导出店铺批发产品及其关键词");
        }

        /// <summary>
        /// 逐行读取关键词表，搜索后写回排名
        /// </summary>
        private static int Rank(string[] args)
        {
            if (args.Length < 2)
            {
                PrintUsage();
                return 1;
            }
            AlibabaRankBLL bll = new AlibabaRankBLL(args[1]);
            ExecResult result = bll.ReadExcelHeaders();
            // The header read sets RankMode. ReadAll runs only in Feature mode, the only mode in
            // which SearchRank reads FeatureCompareList.
            if (result.State == ExecState.Success && bll.RankMode == RankMode.Feature)
            {
                result = bll.ReadAll();
            }
            if (result.State != ExecState.Success)
            {
                Console.WriteLine(result.Message);
                return 1;
            }
            // tries counts failed searches of the current row in a row. It goes back to 0 once a
            // row is saved.
            int tries = 0;
            while (true)
            {
                result = bll.ReadItem();
                if (result.State != ExecState.Success)
                {
                    Console.WriteLine(result.Message);
                    return 1;
                }
                // The failure check runs first, so END_DATA has to arrive with a success state for
                // the run to end with 0.
                if (result.Code == "END_DATA")
                {
                    return 0;
                }
                AlibabaRankModel row = (AlibabaRankModel)result.ReturnValue;
                // Tests show that ReadItem skips rows whose rank cell already holds a number but
                // returns rows holding "/". Such a row is saved and printed without a search.
                if (row.Rank != "/")
                {
                    result = SearchRank(bll, row);
                    if (result.State != ExecState.Success)
                    {
                        // A row gets at most three attempts. After the first and second failures
                        // the loop calls RollbackItem and reads again. The third failure prints
                        // position, keyword and message, and ends the whole run with 1.
                        tries++;
                        if (tries < 3)
                        {
                            bll.RollbackItem();
                            continue;
                        }
                        Console.WriteLine("{0}\t{1}\t{2}", row.Position, row.Keyword, result.Message);
                        return 1;
                    }
                }
                tries = 0;
                result = bll.SaveItem(row);
                if (result.State != ExecState.Success)
                {
                    Console.WriteLine(result.Message);
                    return 1;
                }
                // Each saved row prints as tab-separated row number, keyword and rank.
                Console.WriteLine("{0}\t{1}\t{2}", row.Position, row.Keyword, row.Rank);
            }
        }

        /// <summary>
        /// 用浏览器登录后的Cookie和CSRF令牌查询每个关键词的站内排名
        /// </summary>
        private static int InSiteRank(string[] args)
        {
            if (args.Length < 4)
            {
                PrintUsage();
                return 1;
            }
            // From here on every WebBLL request in this process sends args[1] as its Cookie
            // header. args[2] is kept beside it as CToken.
            GlobalBLL.LoginCookie = new LoginCookieModel { CookieString = args[1], CToken = args[2] };
            int exitCode = 0;
            // Each keyword, from the fourth argument on, is looked up separately. A failure is
            // printed and sets the exit code to 1, but the remaining keywords are still looked up.
            for (int i = 3; i < args.Length; i++)
            {
                ExecResult result = InSiteRankBLL.GetRank(args[i]);
                if (result.State == ExecState.Success)
                {
                    InSiteRankModel model = (InSiteRankModel)result.ReturnValue;
                    Console.WriteLine("{0}\t{1}\t{2}", args[i], model.Rank, model.RankTitle);
                }
                else
                {
                    Console.WriteLine("{0}\t{1}", args[i], result.Message);
                    exitCode = 1;
                }
            }
            return exitCode;
        }

        /// <summary>
        /// 读取浏览器保存的"我的访客"页面：页码和访客的搜索词
        /// </summary>
        private static int Visitors(string[] args)
        {
            if (args.Length < 2)
            {
                PrintUsage();
                return 1;
            }
            int exitCode = 0;
            for (int i = 1; i < args.Length; i++)
            {
                // A missing or unreadable file throws out of Main instead of being reported for
                // that file alone.
                string html = File.ReadAllText(args[i], Encoding.UTF8);
                PageInfo pageInfo;
                ExecResult result = MyVisitorsBLL.GetPageInfo(html, out pageInfo);
                // A page without page info counts as a failure. A page whose search words cannot
                // be read is reported below, but the exit code stays as it is.
                if (result.State != ExecState.Success)
                {
                    Console.WriteLine("{0}\t{1}", args[i], result.Message);
                    exitCode = 1;
                    continue;
                }
                // Prints the path followed by current/total, for example 2/5.
                Console.WriteLine("{0}\t{1}/{2}", args[i], pageInfo.PageIndex, pageInfo.PageCount);
                List<MyVisitorsData> list;
                result = MyVisitorsBLL.GetData(html, out list);
                if (result.State != ExecState.Success)
                {
                    Console.WriteLine(result.Message);
                    continue;
                }
                foreach (MyVisitorsData data in list)
                {
                    Console.WriteLine(data.searchword);
                }
            }
            return exitCode;
        }

        /// <summary>
        /// 逐个店铺、逐页、逐个产品导出批发产品和关键词到Excel
        /// </summary>
        private static int Wholesaler(string[] args)
        {
            if (args.Length < 3)
            {
                PrintUsage();
                return 1;
            }
            // Every argument after the workbook path is passed on as a shop host.
            WholesalerBLL bll = new WholesalerBLL(args[1], args.Skip(2).ToList());
            // A new workbook gets only a header row, placed at the columns in bll.HeaderPosition.
            // An existing workbook is used as it is.
            if (!File.Exists(args[1]))
            {
                using (ExcelPackage package = new ExcelPackage())
                {
                    ExcelWorksheet sheet = package.Workbook.Worksheets.Add("Sheet1");
                    sheet.Cells[1, bll.HeaderPosition.Domain].Value = "域名";
                    sheet.Cells[1, bll.HeaderPosition.ProductLink].Value = "产品链接";
                    sheet.Cells[1, bll.HeaderPosition.ProductTitle].Value = "产品标题";
                    sheet.Cells[1, bll.HeaderPosition.ModelNumber].Value = "型号";
                    sheet.Cells[1, bll.HeaderPosition.Keyword].Value = "关键词";
                    package.SaveAs(new FileInfo(args[1]));
                }
            }
            int exitCode = 0;
            for (bll.DomainIndex = 0; bll.DomainIndex < bll.DomainList.Count; bll.DomainIndex++)
            {
                string host = bll.DomainList[bll.DomainIndex];
                // PageCount is reset for each shop. The loop condition always runs page 1, then
                // continues while PageIndex <= PageCount. A count of 3 runs pages 1, 2 and 3, and
                // a count of 0 stops after page 1.
                bll.PageCount = 0;
                for (bll.PageIndex = 1; bll.PageIndex == 1 || bll.PageIndex <= bll.PageCount; bll.PageIndex++)
                {
                    string url = "http://" + WholesalerBLL.GetURL_WholesalerPage(host, bll.PageIndex);
                    ExecResult result = WebBLL.GetHTML(url, HttpAcceptEnum.Html);
                    // ReturnValue is null after a failed fetch, and html is only parsed once State
                    // has been checked.
                    string html = (string)result.ReturnValue;
                    // Only a shop's first page is parsed for the page count. If that parse fails,
                    // PageCount becomes 0 and the failure is reported below, so that shop yields
                    // no products at all.
                    if (result.State == ExecState.Success && bll.PageIndex == 1)
                    {
                        result = WholesalerBLL.GetPageCount(html);
                        bll.PageCount = result.State == ExecState.Success ? (int)result.ReturnValue : 0;
                    }
                    if (result.State == ExecState.Success)
                    {
                        result = WholesalerBLL.GetProductItemList(html);
                    }
                    if (result.State != ExecState.Success)
                    {
                        Console.WriteLine("{0}\t{1}", url, result.Message);
                        exitCode = 1;
                        continue;
                    }
                    // A null product list is treated as empty.
                    bll.ProductList = (List<WholesalerProductItem>)result.ReturnValue ?? new List<WholesalerProductItem>();
                    for (bll.ProductIndex = 0; bll.ProductIndex < bll.ProductList.Count; bll.ProductIndex++)
                    {
                        WholesalerProductItem item = bll.ProductList[bll.ProductIndex];
                        item.Domain = host;
                        // The change in bll.Position across SaveItem is printed beside the
                        // product's title.
                        int firstRow = bll.Position;
                        result = WebBLL.GetHTML("http://" + item.ProductLink, HttpAcceptEnum.Html);
                        if (result.State == ExecState.Success)
                        {
                            result = WholesalerBLL.GetOneProduct((string)result.ReturnValue, ref item);
                        }
                        if (result.State == ExecState.Success)
                        {
                            result = bll.SaveItem(item);
                        }
                        // A failure to fetch, parse or save a product prints its link and message,
                        // sets exit code 1 and moves on to the next product.
                        if (result.State != ExecState.Success)
                        {
                            Console.WriteLine("{0}\t{1}", item.ProductLink, result.Message);
                            exitCode = 1;
                            continue;
                        }
                        Console.WriteLine("{0}\t{1}", item.ProductTitle, bll.Position - firstRow);
                    }
                }
            }
            return exitCode;
        }

        /// <summary>
        /// 按页搜索关键词，找到该店铺的第一个产品即为排名；找不到时排名为"/"
        /// </summary>
        private static ExecResult SearchRank(AlibabaRankBLL bll, AlibabaRankModel row)
        {
            // pageCount starts at 1 so that page 1 is always fetched, then takes the real count
            // from that page. Page 1 uses the plain search address, and later pages use the paged
            // one.
            int pageCount = 1;
            for (int page = 1; page <= pageCount; page++)
            {
                string url = page == 1 ? AlibabaRankBLL.GetURL_Search(row.Keyword) : AlibabaRankBLL.GetURL_PageSearch(row.Keyword, page);
                ExecResult result = WebBLL.GetHTML(url, HttpAcceptEnum.Html);
                if (result.State != ExecState.Success)
                {
                    return result;
                }
                string html = (string)result.ReturnValue;
                if (page == 1)
                {
                    // A failed page count fails the whole search, and Rank then retries the row.
                    result = AlibabaRankBLL.GetPageCount(html);
                    if (result.State != ExecState.Success)
                    {
                        return result;
                    }
                    pageCount = (int)result.ReturnValue;
                }
                result = AlibabaRankBLL.GetProductItemList(html);
                if (result.State != ExecState.Success)
                {
                    // A page whose product list cannot be read ends the paging. The row then falls
                    // through to "/" as if the shop had not been found.
                    break;
                }
                List<ProductItem> items = (List<ProductItem>)result.ReturnValue;
                // The domain is compared ignoring case, and the first matching product on the page
                // gives the rank.
                int index = items.FindIndex(i => string.Equals(i.Domain, row.Domain, StringComparison.OrdinalIgnoreCase));
                if (index >= 0)
                {
                    ProductItem item = items[index];
                    // The rank counts across pages. Index 4 on page 3 gives 2 × PageSize + 5.
                    row.Rank = ((page - 1) * AlibabaRankBLL.PageSize + index + 1).ToString();
                    if (bll.RankMode == RankMode.Feature)
                    {
                        row.ActualTitle = item.Title;
                        // Feature mode also records the title found, with "是" or "否" for whether
                        // it equals the row's title exactly. It likewise records whether
                        // FeatureCompareList holds an entry with the same domain (ignoring case)
                        // and the exact same title.
                        row.IsSameTitle = item.Title == row.Title ? "是" : "否";
                        row.IsFeature = bll.FeatureCompareList.Exists(f => string.Equals(f.Domain, item.Domain, StringComparison.OrdinalIgnoreCase) && f.Title == item.Title) ? "是" : "否";
                    }
                    return result;
                }
            }
            // Reached when no page held the shop, or when a product list could not be read. The
            // search still succeeds, with rank "/".
            row.Rank = "/";
            return new ExecResult().SetValue(ExecState.Success, "", "", "", "");
        }
    }
}
