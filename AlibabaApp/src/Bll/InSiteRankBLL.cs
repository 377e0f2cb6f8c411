/*
 * Looks up where a keyword ranks in the site's own product search. It posts the keyword with the
 * CSRF token from GlobalBLL.LoginCookie, then scrapes the returned HTML with regular expressions
 * into an InSiteRankModel carried on an ExecResult. Exceptions thrown inside, including a missing
 * login cookie, come back as an Execption state instead.
 */
using AlibabaApp.Model;
using AlibabaRankApp.Model;
using System;
using System.Net;
using System.Text.RegularExpressions;

namespace AlibabaApp.Bll
{
    public class InSiteRankBLL
    {
        public static ExecResult GetRank(String keyword)
        {
            ExecResult ret = new ExecResult();

            try
            {
                String url = "http://hz-productposting.alibaba.com/product/ranksearch/rankSearch.htm";
                // The keyword is URL-encoded so characters such as spaces or ampersands cannot
                // break the form body.
                string postData = String.Format("_csrf_token_={0}&queryString={1}", GlobalBLL.LoginCookie.CToken, WebUtility.UrlEncode(keyword));
                String referer = "http://hz-productposting.alibaba.com/product/ranksearch/rankSearch.htm";

                ret = WebBLL.GetPostHTML(url, HttpAcceptEnum.Html, postData, referer);

                if (ret.State != ExecState.Success)
                {
                    return ret;
                }

                String content = (String)ret.ReturnValue;
                // The lazy match stops at the first closing table tag after the table id. With no
                // match, Value is empty, so the row search finds nothing and NO_RANK_DATA is
                // returned.
                Match match = Regex.Match(content, "id=\"rank-searech-table\"(?<TABLE>[\\S\\s]*?)</table>");
                String value = match.Groups["TABLE"].Value;

                MatchCollection grids = Regex.Matches(value, "<tr>(?<TR>[\\S\\s]*?)</tr>");

                if (grids.Count == 0)
                {
                    return ret.SetValue(ExecState.Failure, "NO_RANK_DATA", "没有查询到排名");
                }

                // Only the first table row is read.
                value = grids[0].Groups["TR"].Value;

                // A no-match marker in the row still counts as success, with "/" standing in for
                // both rank and title.
                if (value.Contains("无匹配结果"))
                {
                    InSiteRankModel noMatchModel = new InSiteRankModel();
                    noMatchModel.Keyword = keyword;
                    noMatchModel.Rank = "/";
                    noMatchModel.RankTitle = "/";

                    ret.ReturnValue = noMatchModel;

                    return ret.SetValue(ExecState.Success, "", "");
                }

                grids = Regex.Matches(value, "target=\"_blank\">(?<VALUE>[\\S\\s]*?)</a>");

                String rank_title = "";
                String rank = "";
                // Anchors wrapping an image are skipped. The first text anchor is the title and
                // the next anchor holds the rank, e.g. [img, "Title", "约1，234"] gives the title
                // "Title" and the rank "1234".
                for (int i = 0; i < grids.Count; i++)
                {
                    match = grids[i];
                    value = match.Groups["VALUE"].Value;

                    if (!value.Contains("<img"))
                    {
                        rank_title = WebUtility.HtmlDecode(value);
                        // A title in the last anchor leaves no rank to read.
                        if (i == grids.Count - 1)
                        {
                            return ret.SetValue(ExecState.Failure, "MATCH_ERROR", "匹配标题和排名出错");
                        }
                        match = grids[i + 1];
                        value = match.Groups["VALUE"].Value;
                        rank = value.Replace("约", "").Replace("，", "");
                        break;
                    }
                }

                // Catches rows with no text anchor or an empty rank.
                if (String.IsNullOrEmpty(rank_title) || String.IsNullOrEmpty(rank))
                {
                    return ret.SetValue(ExecState.Failure, "MATCH_ERROR", "匹配标题和排名出错");
                }

                InSiteRankModel model = new InSiteRankModel();
                model.Keyword = keyword;
                model.Rank = rank;
                model.RankTitle = rank_title;

                ret.ReturnValue = model;
            }
            catch (Exception ex)
            {
                return ret.SetValue(ExecState.Execption, "HTTP_ERROR", ex.Message);
            }

            return ret.SetValue(ExecState.Success, "", "");
        }
    }
}
