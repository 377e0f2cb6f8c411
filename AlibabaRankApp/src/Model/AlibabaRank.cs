/*
 * Data for the keyword rank job: the two modes, the state of a workbook's header read, the 1-based
 * column of each header, one workbook row with its row number, and one product parsed from a
 * search page. Tests show that WholeSite needs the keyword, domain, title and rank columns, and
 * that Feature adds three more.
 */
namespace AlibabaRankApp.Model.AlibabaRank
{
    /// <summary>
    /// 排名模式
    /// </summary>
    public enum RankMode
    {
        WholeSite,
        /// <summary>
        /// Tests show this mode is chosen when all three extra columns are present. A workbook with
        /// only some of them fails instead of falling back to WholeSite.
        /// </summary>
        Feature
    }

    /// <summary>
    /// 排名状态
    /// </summary>
    public enum AlibabaRankState
    {
        None,
        /// <summary>
        /// Tests show NoReady after a failed header read and Ready after a successful one.
        /// </summary>
        NoReady,
        Ready
    }

    /// <summary>
    /// Excel表头各列位置
    /// </summary>
    public class HeaderPosition
    {
        public int Domain { get; set; }
        public int Title { get; set; }
        public int Keyword { get; set; }
        public int Rank { get; set; }
        public int ActualTitle { get; set; }
        public int IsFeature { get; set; }
        public int IsSameTitle { get; set; }
    }

    /// <summary>
    /// Excel中的一条排名数据
    /// </summary>
    public class AlibabaRankModel
    {
        public string Domain { get; set; }
        public string Title { get; set; }
        public string Keyword { get; set; }
        /// <summary>
        /// Empty before a search, a 1-based position once found, or "/" when the shop was not
        /// found.
        /// </summary>
        public string Rank { get; set; }
        public string ActualTitle { get; set; }
        public string IsFeature { get; set; }
        public string IsSameTitle { get; set; }

        /// <summary>
        /// Excel行号
        /// </summary>
        public int Position { get; set; }
    }

    /// <summary>
    /// 搜索页面中的一项产品
    /// </summary>
    public class ProductItem
    {
        public string Title { get; set; }
        /// <summary>
        /// Compared with the row's Domain ignoring case. Tests show row domains are read as "//"
        /// plus the host.
        /// </summary>
        public string Domain { get; set; }
    }
}
