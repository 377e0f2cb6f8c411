/*
 * Parses the HTML of a visitors page with regular expressions. GetPageInfo reads the pager block
 * to find the current page and the page count, and GetData pulls the search keywords out of each
 * visitor table row. The two methods are static and share no state. Each reports through an
 * ExecResult: Success, or an Execption state with the code NO_DATA_RESULT or PROC_ERROR. When the
 * state is not Success, the out value is null or only partly filled.
 */
using AlibabaApp.Model;
using AlibabaRankApp.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace AlibabaApp.Bll
{
    public class MyVisitorsBLL
    {
        /// <summary>
        /// Fills pageInfo from the pager block. Callers must check the result before reading
        /// pageInfo, because a missing active-page marker returns NO_DATA_RESULT after pageInfo has
        /// already been created with default values.
        /// </summary>
        public static ExecResult GetPageInfo(string html, out PageInfo pageInfo)
        {
            ExecResult result = new ExecResult();
            pageInfo = null;
            try
            {
                // A visible no-data notice ends parsing early. This is an exact substring test, so
                // it depends on the inline style text matching character for character.
                if (html.Contains("display: block;\">抱歉，系统暂时没有统计到任何数据"))
                {
                    return result.SetValue(ExecState.Execption, "NO_DATA_RESULT",
                        "没有满足条件的数据");
                }
                //id="J-pagination(.*?)</div>
                Match match = Regex.Match(html, "id=\"J-pagination(?<pagination>[\\s\\S]*?)</div>");
                if (match.Success == false)
                {
                    return result.SetValue(ExecState.Execption, "NO_DATA_RESULT",
                        "没有满足条件的数据");
                }
                pageInfo = new PageInfo();
                string pagination = match.Groups["pagination"].Value;

                //"ui-pagination-active">(?<PageIndex>[\s\S]*?)</span>
                match = Regex.Match(pagination, "\"ui-pagination-active\">(?<PageIndex>[\\s\\S]*?)</span>");
                if (match.Success == false)
                {
                    return result.SetValue(ExecState.Execption, "NO_DATA_RESULT",
                        "没有满足条件的数据");
                }
                // The active page's text must be a plain integer; anything else makes
                // Convert.ToInt32 throw, which the catch turns into PROC_ERROR.
                pageInfo.PageIndex = Convert.ToInt32(match.Groups["PageIndex"].Value);

                //javascript:void[\s\S]*?>(?<PageCount>[\s\S]*?)</a>
                MatchCollection matches = Regex.Matches(pagination, "javascript:void[\\s\\S]*?>(?<PageCount>[\\s\\S]*?)</a>");
                // With zero or one pager link there is no usable last-page number, so a single
                // page is assumed.
                if (matches.Count <= 1)
                {
                    pageInfo.PageCount = 1;
                }
                else
                {
                    // The second-to-last link is taken as the last page number, with one more link
                    // after it. Example: links 1, 2, 3, 10 and a trailing link give "10", so
                    // PageCount is 10.
                    string pageCount = matches[matches.Count - 2].Groups["PageCount"].Value;

                    // When that link's text is "previous", there is no higher page link, so the
                    // current page is treated as the last one.
                    if (pageCount == "previous")
                    {
                        pageInfo.PageCount = pageInfo.PageIndex;
                    }
                    else
                    {
                        pageInfo.PageCount = Convert.ToInt32(pageCount);
                        // PageCount is never left below PageIndex; for example, index 7 with a
                        // parsed count of 5 yields 7.
                        if (pageInfo.PageCount < pageInfo.PageIndex)
                        {
                            pageInfo.PageCount = pageInfo.PageIndex;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed number conversion, can leave pageInfo partly
                // filled.
                return result.SetValue(ExecState.Execption, "PROC_ERROR",
                    "获取我的词页数信息出现异常", ex.Message);
            }
            return result.SetValue(ExecState.Success);
        }

        /// <summary>
        /// Adds one MyVisitorsData for every non-empty keyword found in the visitor rows, setting
        /// only searchword. Rows without a search-keywords data-text attribute add nothing, so
        /// Success can come with an empty list.
        /// </summary>
        public static ExecResult GetData(string html, out List<MyVisitorsData> myVisitorsDataList)
        {
            ExecResult result = new ExecResult();
            myVisitorsDataList = null;
            Match match;
            #region
            try
            {
                //class="visitors-tbl(.*?)</table>
                match = Regex.Match(html, "class=\"visitors-tbl(?<table>[\\s\\S]*?)</table>");
                // A missing table and a table with no visitor rows both return NO_DATA_RESULT, and
                // the list stays null in both cases.
                if (match.Success == false)
                {
                    return result.SetValue(ExecState.Execption, "NO_DATA_RESULT",
                        "没有匹配到表格数据");
                }
                string table = match.Groups["table"].Value;
                //class="J-visitors-table-tr"(.*?)</tr>
                MatchCollection matches = Regex.Matches(table, "class=\"J-visitors-table-tr\"(?<tr>[\\s\\S]*?)</tr>");
                if (matches.Count == 0)
                {
                    return result.SetValue(ExecState.Execption, "NO_DATA_RESULT",
                        "没有满足条件的数据");
                }
                myVisitorsDataList = new List<MyVisitorsData>();

                foreach (Match m in matches)
                {
                    string tr = m.Groups["tr"].Value;

                    // Only the first search-keywords attribute in a row is read. Exactly one
                    // whitespace character may sit between the class and data-text attributes.
                    match = Regex.Match(tr, "class=\"search-keywords\"\\sdata-text=\"(?<value>[\\s\\S]*?)\"");
                    if (match.Success)
                    {
                        string value = match.Groups["value"].Value;
                        if (string.IsNullOrEmpty(value) == false)
                        {
                            // Keywords are stored HTML-escaped inside data-text, so the "<div>"
                            // wrappers are matched in their "&lt;div&gt;" form.
                            MatchCollection wordMatches = Regex.Matches(value, "&lt;div&gt;(?<word>[\\s\\S]*?)&lt;/div&gt;");

                            foreach (Match wordMatch in wordMatches)
                            {
                                string word = wordMatch.Groups["word"].Value;
                                // A word made only of spaces passes this check and is stored as an
                                // empty string after Trim.
                                if (string.IsNullOrEmpty(word) == false)
                                {
                                    myVisitorsDataList.Add(new MyVisitorsData()
                                    {
                                        searchword = word.Trim()
                                    });
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // An exception inside the loop leaves the list holding the keywords parsed before
                // it.
                return result.SetValue(ExecState.Execption, "PROC_ERROR",
                    "解析我的访客页面数据出现异常", ex.Message);
            }
            #endregion
            return result.SetValue(ExecState.Success);
        }
    }
}
