/*
 * Holds four login session strings: the raw cookie plus three named values.
 */
namespace AlibabaRankApp.Model
{
    public class LoginCookieModel
    {
        public string CookieString { get; set; }

        public string CToken { get; set; }

        public string XLid { get; set; }

        public string Dmtrack_PageID { get; set; }
    }
}
