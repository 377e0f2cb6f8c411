/*
 * Small data shapes for AlibabaApp: the Accept choice passed to WebBLL, the keyword, rank and
 * title returned by an in-site rank lookup, the current and total page read from a saved page, and
 * one visitor search word.
 */
namespace AlibabaApp.Model
{
    /// <summary>
    /// 请求接受的内容类型
    /// </summary>
    public enum HttpAcceptEnum
    {
        Html
    }

    /// <summary>
    /// 站内排名
    /// </summary>
    public class InSiteRankModel
    {
        public string Keyword { get; set; }
        public string Rank { get; set; }
        public string RankTitle { get; set; }
    }

    /// <summary>
    /// 分页信息
    /// </summary>
    public class PageInfo
    {
        public int PageIndex { get; set; }
        public int PageCount { get; set; }
    }

    /// <summary>
    /// 我的访客搜索词
    /// </summary>
    public class MyVisitorsData
    {
        public string searchword { get; set; }
    }
}
