/*
 * Holds the fields of one featured-site product record. Link2, Title2 and Domain2 sit beside Link,
 * Title and Domain, and every value, including No and Rank, is stored as a string.
 */
namespace AlibabaApp.Model
{
    /// <summary>
    /// 精选站点产品
    /// </summary>
    public class FeatureSiteProduct
    {
        public string No { get;set;}
        public string Domain { get;set;}
        public string Link { get;set;}
        public string ModelNumber { get;set;}
        public string Title { get;set;}
        public string Keyword { get;set;}
        public string SSRD { get;set;}
        public string Rank { get;set;}

        public string ActualTitle { get; set; }
        public string IsFeatureProduct { get; set; }
        public string IsSameTitle { get; set; }
        public string Link2 { get; set; }
        public string Title2 { get; set; }
        public string Domain2 { get; set; }
    }
}
