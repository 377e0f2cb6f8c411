/*
 * Runs a keyword-ranking job over the first worksheet of an Excel file, and parses Alibaba search
 * result pages. ReadExcelHeaders must run first: it finds the columns, picks RankMode and sets
 * RankState to Ready. ReadItem, ReadAll and SaveItem then index cells through the HeaderPosition
 * it leaves behind. ReadItem walks rows with the shared Position cursor, SaveItem writes results
 * back to the row an item carries, and RollbackItem steps the cursor back. Each instance method
 * opens the file again and disposes it before returning, and the static helpers build search URLs
 * and pull titles, shop domains and a page count out of result HTML.
 */
using AlibabaRankApp.Model;
using AlibabaRankApp.Model.AlibabaRank;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace AlibabaRankApp.BLL
{
    /// <summary>
    /// One instance serves one workbook, since the methods share cursor state: Position, the last
    /// non-blank Domain and Title, HeaderPosition and RankMode.
    /// </summary>
    public class AlibabaRankBLL
    {
        /// <summary>
        /// 每页38条数据
        /// </summary>
        public const int PageSize = 38;

        /// <summary>
        /// 排名模式
        /// </summary>
        public RankMode RankMode;

        /// <summary>
        /// 橱窗模式所需的匹配列表
        /// </summary>
        public List<FeatureCompare> FeatureCompareList;

        public AlibabaRankBLL(string filePath)
        {
            // Position is left at its default of 0, so the first ReadItem call starts at row 1.
            ExcelFilePath = filePath;
            // Stays None until ReadExcelHeaders runs, which drops it to NoReady and raises it to
            // Ready only when the header check passes.
            RankState = AlibabaRankState.None;
        }

        /// <summary>
        /// Excel文件路径
        /// </summary>
        public string ExcelFilePath { get; set; }

        /// <summary>
        /// 当前Excel表头位置
        /// </summary>
        public HeaderPosition HeaderPosition { get; set; }

        /// <summary>
        /// 排名状态
        /// </summary>
        public AlibabaRankState RankState { get; set; }

        /// <summary>
        /// 当前读取Excel的位置（记录读正到那一行数据了）
        /// </summary>
        public int Position { get; set; }

        /// <summary>
        /// 当前Excel产品标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 当前Excel域名
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// 读取Excel表头，并获取表头各列位置
        /// </summary>
        /// <returns></returns>
        public ExecResult ReadExcelHeaders()
        {
            ExecResult execResult = new ExecResult();
            // Cleared first so that a failed header check leaves no stale column map or Ready
            // state from an earlier read.
            HeaderPosition = null;
            RankState = AlibabaRankState.NoReady;
            ExcelPackage excelPackage = null;
            try
            {
                ExcelWorkbook excelWorkbook = null;
                ExcelWorksheet excelWorksheet = null;

                excelPackage = new ExcelPackage(new FileInfo(ExcelFilePath), true);
                // Makes Worksheets[1] the first sheet; every method here reads that sheet under
                // this setting.
                excelPackage.Compatibility.IsWorksheets1Based = true;
                excelWorkbook = excelPackage.Workbook;
                excelWorksheet = excelWorkbook.Worksheets[1];

                HeaderPosition headerPosition = new HeaderPosition();
                int colIndex;
                // Scans row 1 left to right and stops at the first empty cell, so a header placed
                // after a blank column is never found; at most 255 columns are read.
                for (colIndex = 1; colIndex <= 255; colIndex = colIndex + 1)
                {
                    if (excelWorksheet.Cells[1, colIndex].Value == null) break;
                    // Headers are compared after trimming and unknown ones are ignored; if a name
                    // appears twice, the later column wins.
                    switch (excelWorksheet.Cells[1, colIndex].Value.ToString().Trim())
                    {
                        case "域名":
                            headerPosition.Domain = colIndex;
                            break;

                        case "产品标题":
                            headerPosition.Title = colIndex;
                            break;

                        case "关键词":
                            headerPosition.Keyword = colIndex;
                            break;

                        case "排名":
                            headerPosition.Rank = colIndex;
                            break;

                        case "实际标题":
                            headerPosition.ActualTitle = colIndex;
                            break;

                        case "是否橱窗产品":
                            headerPosition.IsFeature = colIndex;
                            break;

                        case "标题是否一致":
                            headerPosition.IsSameTitle = colIndex;
                            break;
                    }
                }

                string headerError = "";
                // Column indexes are 1-based, so 0 means the header was not found; each missing
                // required header is appended to the message, e.g. "[关键词][排名]" when both are
                // absent.
                if (headerPosition.Domain == 0) headerError += "[域名]";
                if (headerPosition.Title == 0) headerError += "[产品标题]";
                if (headerPosition.Keyword == 0) headerError += "[关键词]";
                if (headerPosition.Rank == 0) headerError += "[排名]";
                if (string.IsNullOrEmpty(headerError))
                {
                    // Counts how many of the three showcase columns exist: one or two is rejected
                    // with all three names listed, three selects Feature mode and none selects
                    // WholeSite mode.
                    int featureColumnCount = (headerPosition.ActualTitle > 0 ? 1 : 0) + (headerPosition.IsFeature > 0 ? 1 : 0) + (headerPosition.IsSameTitle > 0 ? 1 : 0);
                    if (featureColumnCount > 0 && featureColumnCount <= 2)
                    {
                        headerError = "[实际标题][是否橱窗产品][标题是否一致]";
                        return execResult.SetValue(ExecState.Failure, "HEADER_FORMAT_ERROR", headerError, "", "");
                    }
                    else
                    {
                        if (featureColumnCount == 3)
                            RankMode = RankMode.Feature;
                        else
                            RankMode = RankMode.WholeSite;
                    }
                    // Only this success path stores the column map that ReadItem, ReadAll and
                    // SaveItem index with.
                    HeaderPosition = headerPosition;
                    RankState = AlibabaRankState.Ready;
                    return execResult.SetValue(ExecState.Success, "", "", "", "");
                }
                else
                {
                    return execResult.SetValue(ExecState.Failure, "HEADER_FORMAT_ERROR", headerError, "", "");
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a file that cannot be opened, comes back as an Execption
                // result instead of propagating.
                return execResult.SetValue(ExecState.Execption, "METHOD_ERROR", ex.Message, "", "");
            }
            finally
            {
                // Runs on every path, including the returns inside try, so no file handle is held
                // between calls.
                if (excelPackage != null) excelPackage.Dispose();
            }
        }

        /// <summary>
        ///  从Excel中读取一条数据
        /// </summary>
        /// <returns></returns>
        public ExecResult ReadItem()
        {
            ExecResult execResult = new ExecResult();
            ExcelPackage excelPackage = null;
            try
            {
                ExcelWorkbook excelWorkbook = null;
                ExcelWorksheet excelWorksheet = null;

                excelPackage = new ExcelPackage(new FileInfo(ExcelFilePath), true);
                excelPackage.Compatibility.IsWorksheets1Based = true;
                excelWorkbook = excelPackage.Workbook;
                excelWorksheet = excelWorkbook.Worksheets[1];

                // Advances before reading, so afterwards the cursor names the last row handed out.
                // From 0 the first row checked is the header row; its rank cell holds the header
                // text, so it is skipped like a finished row and scanning moves to row 2.
                Position = Position + 1;
                while (Position < ushort.MaxValue)
                {
                    // A blank keyword cell marks the end of the data.
                    if (excelWorksheet.Cells[Position, HeaderPosition.Keyword].Value == null || excelWorksheet.Cells[Position, HeaderPosition.Keyword].Value.ToString().Trim() == "")
                    {
                        // Steps back so Position again names the last row passed, and the next
                        // call re-checks this same row.
                        Position = Position - 1;
                        return execResult.SetValue(ExecState.Success, "END_DATA", "", "", "");
                    }
                    // Domain and Title keep their last non-blank values, so rows with these cells
                    // empty inherit them from above; e.g. if row 2 has a domain and rows 3 and 4
                    // are blank, all three use row 2's domain.
                    if (excelWorksheet.Cells[Position, HeaderPosition.Domain].Value != null && excelWorksheet.Cells[Position, HeaderPosition.Domain].Value.ToString().Trim() != "")
                    {
                        Domain = excelWorksheet.Cells[Position, HeaderPosition.Domain].Value.ToString().Trim();
                    }
                    if (excelWorksheet.Cells[Position, HeaderPosition.Title].Value != null && excelWorksheet.Cells[Position, HeaderPosition.Title].Value.ToString().Trim() != "")
                    {
                        Title = excelWorksheet.Cells[Position, HeaderPosition.Title].Value.ToString().Trim();
                    }
                    // A row whose rank is already filled counts as done and is skipped, which lets
                    // a run resume where it stopped.
                    if (excelWorksheet.Cells[Position, HeaderPosition.Rank].Value != null && excelWorksheet.Cells[Position, HeaderPosition.Rank].Value.ToString().Trim() != "")
                    {
                        Position = Position + 1;
                    }
                    else
                    {
                        AlibabaRankModel alibabaRank = new AlibabaRankModel();
                        // Prefixed with "//" to match the form GetProductItemList builds for shop
                        // domains.
                        alibabaRank.Domain = string.Format("//{0}", Domain);
                        alibabaRank.Title = Title;
                        alibabaRank.Keyword = excelWorksheet.Cells[Position, HeaderPosition.Keyword].Value.ToString().Trim();
                        alibabaRank.Rank = "";
                        // Keeps the sheet row so that SaveItem writes back to the same row.
                        alibabaRank.Position = Position;
                        // A keyword that is "/" or longer than 50 characters gets "/" as its rank
                        // at once instead of an empty one.
                        if (alibabaRank.Keyword == "/" || alibabaRank.Keyword.Length > 50)
                        {
                            alibabaRank.Rank = "/";
                        }
                        execResult.ReturnValue = alibabaRank;
                        return execResult.SetValue(ExecState.Success, "", "", "", "");
                    }
                }
                // Reached only after 65535 rows without a blank keyword.
                return execResult.SetValue(ExecState.Failure, "MAX_ROW_LIMIT", "超过最多65535行的限制", "", "");
            }
            catch (Exception ex)
            {
                return execResult.SetValue(ExecState.Execption, "METHOD_ERROR", ex.Message, "", "");
            }
            finally
            {
                if (excelPackage != null) excelPackage.Dispose();
            }
        }

        /// <summary>
        /// 回退一个数据
        /// </summary>
        public void RollbackItem()
        {
            // Moves the cursor back one row so the next ReadItem offers the same row again, e.g.
            // Position 5 becomes 4 and ReadItem advances back to 5; values below 2 are left
            // unchanged.
            if (Position >= 2) Position = Position - 1;
        }

        /// <summary>
        /// 把Excel所有标题产品读出来放到一个列表中
        /// </summary>
        /// <returns></returns>
        public ExecResult ReadAll()
        {
            ExecResult execResult = new ExecResult();
            ExcelPackage excelPackage = null;
            try
            {
                ExcelWorkbook excelWorkbook = null;
                ExcelWorksheet excelWorksheet = null;

                excelPackage = new ExcelPackage(new FileInfo(ExcelFilePath), true);
                excelPackage.Compatibility.IsWorksheets1Based = true;
                excelWorkbook = excelPackage.Workbook;
                excelWorksheet = excelWorkbook.Worksheets[1];

                // Collects the domain and title pairs that Feature mode compares search results
                // against.
                List<FeatureCompare> list = new List<FeatureCompare>();

                int i = 2;//第一行是标题
                while (i < ushort.MaxValue)
                {
                    if (excelWorksheet.Cells[i, HeaderPosition.Keyword].Value == null || excelWorksheet.Cells[i, HeaderPosition.Keyword].Value.ToString().Trim() == "")
                    {
                        // The list is stored in FeatureCompareList only when a blank keyword ends
                        // the data.
                        FeatureCompareList = list;
                        return execResult.SetValue(ExecState.Success, "END_DATA", "", "", "");
                    }
                    // Rows without a title or domain cell are skipped outright; unlike ReadItem,
                    // values are not carried down from the rows above.
                    if (excelWorksheet.Cells[i, HeaderPosition.Title].Value == null || excelWorksheet.Cells[i, HeaderPosition.Domain].Value == null)
                    {
                        i++;
                        continue;
                    }
                    string title = excelWorksheet.Cells[i, HeaderPosition.Title].Value.ToString().Trim();
                    // The domain is lowercased and given the "//" prefix, e.g. "Abc" becomes
                    // "//abc".
                    string domain = excelWorksheet.Cells[i, HeaderPosition.Domain].Value.ToString().Trim().ToLower();
                    list.Add(new FeatureCompare { Domain = "//" + domain, Title = title });
                    i++;
                }

                return execResult.SetValue(ExecState.Success, "MAX_ROW_LIMIT", "超过最多65535行的限制", "", "");
            }
            catch (Exception ex)
            {
                return execResult.SetValue(ExecState.Execption, "METHOD_ERROR", ex.Message, "", "");
            }
            finally
            {
                if (excelPackage != null) excelPackage.Dispose();
            }
        }

        /// <summary>
        /// 保存一条数据到Excel
        /// </summary>
        /// <param name="alibabaRank"></param>
        /// <returns></returns>
        public ExecResult SaveItem(AlibabaRankModel alibabaRank)
        {
            ExecResult execResult = new ExecResult();
            ExcelPackage excelPackage = null;
            try
            {
                ExcelWorkbook excelWorkbook = null;
                ExcelWorksheet excelWorksheet = null;

                excelPackage = new ExcelPackage(new FileInfo(ExcelFilePath), true);
                excelPackage.Compatibility.IsWorksheets1Based = true;
                excelWorkbook = excelPackage.Workbook;
                excelWorksheet = excelWorkbook.Worksheets[1];
                // Writes the rank into the item's own row using the column map from
                // ReadExcelHeaders, so HeaderPosition must already be set.
                excelWorksheet.Cells[alibabaRank.Position, HeaderPosition.Rank].Value = alibabaRank.Rank;
                //橱窗模式还保存其他三列的数值
                if (RankMode == RankMode.Feature)
                {
                    // Only Feature mode guarantees that these three columns exist, which
                    // ReadExcelHeaders checks.
                    excelWorksheet.Cells[alibabaRank.Position, HeaderPosition.ActualTitle].Value = alibabaRank.ActualTitle;
                    excelWorksheet.Cells[alibabaRank.Position, HeaderPosition.IsFeature].Value = alibabaRank.IsFeature;
                    excelWorksheet.Cells[alibabaRank.Position, HeaderPosition.IsSameTitle].Value = alibabaRank.IsSameTitle;
                }
                // Saves the whole package over the same path, so each call writes one row and
                // results are kept row by row.
                excelPackage.SaveAs(new FileInfo(ExcelFilePath));
                return execResult.SetValue(ExecState.Success, "", "", "", "");
            }
            catch (Exception ex)
            {
                return execResult.SetValue(ExecState.Execption, "METHOD_ERROR", ex.Message, "", "");
            }
            finally
            {
                if (excelPackage != null) excelPackage.Dispose();
            }
        }

        //static 静态函数

        /// <summary>
        /// 获取搜索URL
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public static string GetURL_Search(string keyword)
        {
            // The keyword is URL-encoded into the SearchText query parameter.
            return string.Format(@"http://www.alibaba.com/trade/search?fsb=y&IndexArea=product_en&CatId=&SearchText={0}", WebUtility.UrlEncode(keyword));
        }

        /// <summary>
        /// 带页码的搜索地址
        /// </summary>
        /// <param name="keyword"></param>
        /// <param name="pageNo"></param>
        /// <returns></returns>
        public static string GetURL_PageSearch(string keyword, int pageNo)
        {
            // Spaces become underscores before encoding, e.g. keyword "led light" with page 2
            // gives .../products/F0/led_light/2.html.
            return string.Format(@"http://www.alibaba.com/products/F0/{0}/{1}.html", WebUtility.UrlEncode(keyword.Replace(" ", "_")), pageNo);
        }

        /// <summary>
        /// 从页面中抓取每项产品的标题和域名
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static ExecResult GetProductItemList(string html)
        {
            ExecResult execResult = new ExecResult();
            // Each product block runs lazily from a class="m-product-item" marker to the next
            // class="item-action" marker, and the text between them is captured as ProductItem.
            MatchCollection itemMcs = Regex.Matches(html, @"class=""m-product-item""(?<ProductItem>[\s\S]*?)class=""item-action""");
            if (itemMcs.Count == 0)
            {
                execResult.ReturnValue = null;
                // A page with no product block is reported as NO_MATCH_DATA with a null
                // ReturnValue.
                return execResult.SetValue(ExecState.Execption, "NO_MATCH_DATA", "该页面没有匹配到产品信息", "", "");
            }

            try
            {
                List<ProductItem> itemList = new List<ProductItem>();

                foreach (Match itemMc in itemMcs)
                {
                    ProductItem item = new ProductItem();
                    string item_html = itemMc.Groups["ProductItem"].Value;
                    // The title is read from the title attribute inside the class="title" element,
                    // up to its closing h2, and is then HTML-decoded.
                    Match match = Regex.Match(item_html, @"class=""title""(?<CONTENT>[\s\S]*?)</h2>");
                    string ContentCode = match.Groups["CONTENT"].Value;
                    match = Regex.Match(ContentCode, @"title=""(?<TITLE>[\s\S]*?)""");
                    item.Title = WebUtility.HtmlDecode(match.Groups["TITLE"].Value);
                    // Takes the first href beginning with "//" that is followed by
                    // .en.alibaba.com, and rebuilds it into the "//name.en.alibaba.com" form that
                    // ReadItem gives its Domain.
                    match = Regex.Match(item_html, @"href=""//(?<DOMAIN>[\S]*?).en.alibaba.com");
                    item.Domain = string.Format("//{0}.en.alibaba.com", match.Groups["DOMAIN"].Value);

                    // One item with an empty title fails the whole page with REGEX_ERROR, and the
                    // items already collected are dropped.
                    if (string.IsNullOrEmpty(item.Title) || string.IsNullOrEmpty(item.Domain))
                    {
                        return execResult.SetValue(ExecState.Execption, "REGEX_ERROR", "解析域名出现错误", "", "");
                    }
                    else
                    {
                        itemList.Add(item);
                    }
                }
                // On success ReturnValue is a List<ProductItem> in page order.
                execResult.ReturnValue = itemList;
                return execResult.SetValue(ExecState.Success, "", "", "", "");
            }
            catch (Exception ex)
            {
                return execResult.SetValue(ExecState.Execption, "REGEX_ERROR", ex.Message, "", "");
            }
        }

        /// <summary>
        /// 获取页数
        /// </summary>
        /// <returns></returns>
        public static ExecResult GetPageCount(string html)
        {
            ExecResult execResult = new ExecResult();
            try
            {
                Match match = Regex.Match(html, @"View\s<strong>(?<CONTENT>[\d|,]*?)</strong>\sProduct");//View <strong>2,156</strong> Products
                if (match.Success)
                {
                    // Commas are removed before conversion, and a count that cannot be converted
                    // is caught below as REGEX_ERROR.
                    int totalCount = Convert.ToInt32(match.Groups["CONTENT"].Value.Replace(",", ""));
                    if (totalCount == 0) totalCount = 1;
                    // Divides by PageSize and rounds up, e.g. 2,156 gives 2156 / 38 = 56 with
                    // remainder 28, so 57 pages; a total of 0 was raised to 1 above, so at least
                    // one page is returned.
                    int pageCount = totalCount % PageSize == 0 ? totalCount / PageSize : (totalCount / PageSize) + 1;
                    execResult.ReturnValue = pageCount;
                }
                else
                {
                    // With no count on the page, one page is assumed.
                    execResult.ReturnValue = 1;
                }
                return execResult.SetValue(ExecState.Success, "", "", "", "");
            }
            catch (Exception ex)
            {
                return execResult.SetValue(ExecState.Execption, "REGEX_ERROR", ex.Message, "", "");
            }
        }
    }

    /// <summary>
    /// 橱窗所需的匹配类
    /// </summary>
    public class FeatureCompare
    {
        /// <summary>
        /// 域名
        /// </summary>
        public string Domain { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }
    }
}
