/*
 * Scrapes wholesale product lists for a set of store domains and writes each product's domain,
 * link, title, model number and keywords into the first worksheet of an Excel file. Static helpers
 * build the paged list URL, read the page count, take title and link for each product from list
 * HTML, and fill keywords and model number from a product page. The instance fields DomainIndex,
 * PageIndex, PageCount, ProductList and ProductIndex hold progress through domains, pages and
 * products. SaveItem writes at the Position row and then moves it past the rows used, so items
 * must be saved one at a time, in order.
 */
using AlibabaApp.Model;
using AlibabaApp.Model.Wholesaler;
using AlibabaRankApp.Model;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace AlibabaApp.Bll
{
    public class WholesalerBLL
    {
        public WholesalerBLL(string filePath, List<string> domainList)
        {
            this.ExcelFilePath = filePath;
            this.DomainList = domainList;

            this.State = WholesalerState.Ready;
            // Writing starts at row 2, leaving row 1 for the header; rows and sheets are 1-based
            // here.
            this.Position = 2;
            this.HeaderPosition = new HeaderPosition();
            this.HeaderPosition.SetDefaultValue();
        }
        public string ExcelFilePath { get; set; }

        public HeaderPosition HeaderPosition { get; set; }

        public WholesalerState State { get; set; }

        /// <summary>
        /// Next free worksheet row; only SaveItem moves it forward.
        /// </summary>
        public int Position { get; set; }

        public List<string> DomainList = new List<string>();
        public int DomainIndex = 0;
        public int PageIndex = 1;
        public int PageCount = 0;

        public List<WholesalerProductItem> ProductList;
        public int ProductIndex = 0;        

        /// <summary>
        /// Opens the workbook, writes one product and saves it back to ExcelFilePath. Keywords
        /// "a,b,,c" go to rows Position to Position+2 in the keyword column, while domain, link,
        /// title and model number go only on the first of those rows; Position then grows by 3.
        /// </summary>
        public ExecResult SaveItem(WholesalerProductItem productItem)
        {
            ExecResult result = new ExecResult();
            ExcelPackage package = null;
            try
            {
                ExcelWorkbook workbook = null;
                ExcelWorksheet worksheet = null;

                package = new ExcelPackage(new FileInfo(this.ExcelFilePath), true);
                package.Compatibility.IsWorksheets1Based = true;
                workbook = package.Workbook;
                // Index 1 is the first sheet because IsWorksheets1Based was set just above.
                worksheet = workbook.Worksheets[1];
                int addRowCount = 0;
                worksheet.Cells[this.Position, this.HeaderPosition.Domain].Value = productItem.Domain;
                worksheet.Cells[this.Position, this.HeaderPosition.ProductLink].Value = productItem.ProductLink;
                worksheet.Cells[this.Position, this.HeaderPosition.ProductTitle].Value = productItem.ProductTitle;
                worksheet.Cells[this.Position, this.HeaderPosition.ModelNumber].Value = productItem.ModelNumber;
                // Empty keywords still take one row, holding "/", so Position always moves by at
                // least 1.
                if (string.IsNullOrEmpty(productItem.Keywords))
                {
                    worksheet.Cells[this.Position, this.HeaderPosition.Keyword].Value = "/";
                    addRowCount++;
                }
                else
                {
                    string[] array = productItem.Keywords.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                    // RemoveEmptyEntries leaves an empty array for input such as ",,", so the "/"
                    // placeholder keeps one row in use.
                    if (array == null || array.Length == 0)
                    {
                        array = new string[] { "/" };
                    }
                    foreach (string item in array)
                    {
                        worksheet.Cells[this.Position + addRowCount, this.HeaderPosition.Keyword].Value = item;
                        addRowCount++;
                    }
                }

                package.SaveAs(new FileInfo(this.ExcelFilePath));
                // Position moves only after SaveAs returns; if anything throws, it stays put and a
                // later save writes to the same rows.
                this.Position = this.Position + addRowCount;
                return result.SetValue(ExecState.Success, "", "", "", "");
            }
            catch (Exception ex)
            {
                return result.SetValue(ExecState.Execption, "METHOD_ERROR", ex.Message, "", "");
            }
            finally
            {
                if (package != null)
                {
                    package.Dispose();
                }
            }
        }

        /// <summary>
        /// Page 3 yields "productlist-3.html" after the domain, with the gallery and wholesale
        /// query string.
        /// </summary>
        public static string GetURL_WholesalerPage(string domain, int pageNo)
        {
            return string.Format("{0}/productlist-{1}.html?isGallery=Y&scene=ws", domain, pageNo);
        }

        /// <summary>
        /// 获取批货市场列表页面的产品基本信息集合
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static ExecResult GetProductItemList(string html)
        {
            ExecResult result = new ExecResult();
            // Each lazy match runs from one biz-product-item class to the next quantity class,
            // giving one block per product.
            MatchCollection partMatches = Regex.Matches(html, "class=\"biz-product-item(?<ITEM>[\\s\\S]*?)class=\"quantity\"");
            if (partMatches.Count == 0)
            {
                // With no product blocks the result is Success with a null ReturnValue, not an
                // empty list, so callers must check for null.
                result.ReturnValue = null;
                return result.SetValue(ExecState.Success, "", "", "", "");
            }
            try
            {
                List<WholesalerProductItem> list = new List<WholesalerProductItem>();
                foreach (Match match in partMatches)
                {
                    WholesalerProductItem item = new WholesalerProductItem();
                    string content = match.Groups["ITEM"].Value;
                    Match m = Regex.Match(content, "title=\"(?<TITLE>[\\s\\S]*?)\"");
                    item.ProductTitle = m.Groups["TITLE"].Value;
                    // The link is captured without its leading "//", so it carries no scheme.
                    m = Regex.Match(content, "href=\"//(?<LINK>[\\s\\S]*?)\"");
                    item.ProductLink = m.Groups["LINK"].Value;
                    // One block missing a title or link fails the whole page, and items parsed so
                    // far are dropped.
                    if (string.IsNullOrEmpty(item.ProductTitle) || string.IsNullOrEmpty(item.ProductLink))
                    {
                        return result.SetValue(ExecState.Execption, "REGEX_ERROR", "解析产品列表页面出现错误", "", "");
                    }
                    list.Add(item);
                }
                result.ReturnValue = list;
                return result.SetValue(ExecState.Success, "", "", "", "");
            }
            catch (Exception ex)
            {
                return result.SetValue(ExecState.Execption, "REGEX_ERROR", ex.Message, "", "");
            }
        }

        /// <summary>
        /// Checks that the page belongs to productItem, then fills its Keywords and ModelNumber in
        /// place.
        /// </summary>
        public static ExecResult GetOneProduct(string html, ref WholesalerProductItem productItem)
        {
            ExecResult result = new ExecResult();
            //验证当前页面和页面链接一致
            string productNo = productItem.ProductLink.Substring(productItem.ProductLink.LastIndexOf("/") + 1, productItem.ProductLink.LastIndexOf(".htm") - productItem.ProductLink.LastIndexOf("/") - 1);
            // The product number is the text between the link's last "/" and last ".htm";
            // "shop/item_123.html" gives "item_123".
            if (!html.Contains(productNo))
            {
                GlobalBLL.WriteLog("----------------");
                GlobalBLL.WriteLog(html);
                GlobalBLL.WriteLog(productNo);
                return result.SetValue(ExecState.Failure, "PAGE_PARSE_ERROR", "当前页面和页面链接不匹配", "", "");
            }

            Match m = Regex.Match(html, "gdata.define\\('keywords',\\s'(?<Content>[\\s\\S]*?)'\\)");
            if (m.Success)
            {
                productItem.Keywords = m.Groups["Content"].Value;
            }
            else
            {
                // Without a keywords block the page is logged to a new log file but the result is
                // still Success, so Keywords keeps its old value.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(productItem.ProductLink);
                sb.AppendLine(productItem.ProductTitle);
                sb.AppendLine(html);
                GlobalBLL.WriteLog_NewFile(sb.ToString());
            }

            // Takes the text of the first ellipsis element after "Model Number:", up to its
            // closing div.
            m = Regex.Match(html, "Model\\sNumber:[\\s\\S]*?class=\"ellipsis\"[\\s\\S]*?>(?<Value>[\\s\\S]*?)</div>");
            if (m.Success)
            {
                productItem.ModelNumber = m.Groups["Value"].Value;
            }
            return result.SetValue(ExecState.Success, "", "", "", "");
        }

        public static ExecResult GetPageCount(string html)
        {
            ExecResult result = new ExecResult();
            try
            {
                // Reads N from text such as ">1 of 12 Page", which gives 12; no match yields 0
                // with Success.
                Match match = Regex.Match(html, ">1\\sof\\s(?<PageCount>[\\d]+)\\sPage");
                if (match.Success)
                {
                    int pageCount = Convert.ToInt32(match.Groups["PageCount"].Value);
                    result.ReturnValue = pageCount;
                }
                else
                {
                    result.ReturnValue = 0;
                }
                return result.SetValue(ExecState.Success, "", "", "", "");
            }
            catch (Exception ex)
            {
                // A number too large for Int32 throws in Convert and ends here, reported as
                // REGEX_ERROR.
                return result.SetValue(ExecState.Execption, "REGEX_ERROR", ex.Message, "", "");
            }
        }
    }
}
