namespace AlibabaApp.Model
{
    /// <summary>
    /// Performance figures for one product; the two rates are held as text, as shown rather than
    /// computed here.
    /// </summary>
    public class MyProductData
    {
        /// <summary>
        /// 产品链接
        /// </summary>
        public string url { get; set; }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string chanpin { get; set; }
        /// <summary>
        /// 负责人
        /// </summary>
        public string fuzeren { get; set; }
        /// <summary>
        /// 曝光量
        /// </summary>
        public int baoguang { get; set; }
        /// <summary>
        /// 点击量
        /// </summary>
        public int dianji { get; set; }
        /// <summary>
        /// 点击率
        /// </summary>
        public string dianjilv { get; set; }
        /// <summary>
        /// 访客量
        /// </summary>
        public int fangke { get; set; }
        /// <summary>
        /// 反馈量
        /// </summary>
        public int fankui { get; set; }
        /// <summary>
        /// 反馈率
        /// </summary>
        public string fankuilv { get; set; }
    }
}
