/*
 * Types for exporting shop products to a workbook. A column layout decides where each field is
 * written. The product record gets its link and title from a list page, and Program.cs then sets
 * its domain and passes it to GetOneProduct with the product page.
 */
namespace AlibabaApp.Model.Wholesaler
{
    /// <summary>
    /// 批发导出状态
    /// </summary>
    public enum WholesalerState
    {
        Ready
    }

    /// <summary>
    /// Excel表头各列位置
    /// </summary>
    public class HeaderPosition
    {
        public int Domain { get; set; }
        public int ProductLink { get; set; }
        public int ProductTitle { get; set; }
        public int ModelNumber { get; set; }
        public int Keyword { get; set; }

        /// <summary>
        /// 默认列：域名、产品链接、产品标题、型号、关键词
        /// </summary>
        public void SetDefaultValue()
        {
            // ExcelPackage cell indexes start at 1, so these defaults are columns A to E.
            this.Domain = 1;
            this.ProductLink = 2;
            this.ProductTitle = 3;
            this.ModelNumber = 4;
            this.Keyword = 5;
        }
    }

    /// <summary>
    /// 批发市场的一个产品
    /// </summary>
    public class WholesalerProductItem
    {
        public string Domain { get; set; }
        public string ProductLink { get; set; }
        public string ProductTitle { get; set; }
        public string ModelNumber { get; set; }
        public string Keywords { get; set; }
    }
}
