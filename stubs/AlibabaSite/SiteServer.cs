// Stand-in for the Alibaba web site. It is not the site: it serves only the pages that AlibabaApp
// reads (search results, storefront list pages, product pages and the signed-in seller's rank
// search), each computed from a catalog file. It answers as an HTTP proxy, so the program keeps
// its fixed http:// addresses and is pointed at it with http_proxy. Sign-in is not rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace AlibabaSite
{
    /// <summary>
    /// One catalog line: shop, product id, title, keywords (comma-separated), model number.
    /// </summary>
    public class Product
    {
        public string Shop;
        public string Id;
        public string Title;
        public string Keywords;
        public string ModelNumber;

        public string Link
        {
            get { return string.Format("//{0}.en.alibaba.com/product/{1}/{2}.html", Shop, Id, Regex.Replace(Title, "[^\\p{L}\\p{N}]+", "_")); }
        }

        public string HtmlTitle
        {
            get { return WebUtility.HtmlEncode(Title); }
        }

        /// <summary>
        /// Every word of the text occurs in the title or the keywords, ignoring case.
        /// </summary>
        public bool Matches(string text)
        {
            string words = Title + " " + Keywords;
            return text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .All(word => words.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }

    /// <summary>
    /// Serves a catalog on a port until disposed.
    /// </summary>
    public class SiteServer : IDisposable
    {
        public const int SearchPageSize = 38;
        public const int ShopPageSize = 16;

        private readonly HttpListener listener = new HttpListener();
        private readonly List<Product> catalog;

        public SiteServer(int port, string catalogPath)
        {
            catalog = File.ReadAllLines(catalogPath)
                .Where(line => line.Trim() != "")
                .Select(line => line.Split('\t'))
                .Select(f => new Product { Shop = f[0], Id = f[1], Title = f[2], Keywords = f.Length > 3 ? f[3] : "", ModelNumber = f.Length > 4 ? f[4] : "" })
                .ToList();
            listener.Prefixes.Add(string.Format("http://*:{0}/", port));
            listener.Start();
            Task.Run(Serve);
        }

        public void Dispose()
        {
            listener.Close();
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string html;
            try
            {
                // As a proxy, the request line holds the whole address.
                Uri uri = new Uri(context.Request.RawUrl);
                string form = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                html = Page(context.Request.HttpMethod, uri, context.Request.Headers["Cookie"], form);
            }
            catch (Exception)
            {
                html = null;
            }
            context.Response.StatusCode = html == null ? 404 : 200;
            context.Response.ContentType = "text/html; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(html ?? "<html><body>404 Not Found</body></html>");
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        private string Page(string method, Uri uri, string cookie, string form)
        {
            string host = uri.Host.ToLowerInvariant();
            string path = uri.AbsolutePath;
            Match m;
            if (method == "GET" && host == "www.alibaba.com")
            {
                if (path == "/trade/search")
                {
                    return SearchPage(Parameters(uri.Query.TrimStart('?'))["SearchText"], 1);
                }
                m = Regex.Match(path, "^/products/F0/(?<text>[^/]+)/(?<page>\\d+)\\.html$");
                if (m.Success)
                {
                    return SearchPage(WebUtility.UrlDecode(m.Groups["text"].Value).Replace("_", " "), int.Parse(m.Groups["page"].Value));
                }
                return null;
            }
            m = Regex.Match(host, "^(?<shop>.+)\\.en\\.alibaba\\.com$");
            if (method == "GET" && m.Success)
            {
                List<Product> shop = catalog.Where(p => p.Shop.Equals(m.Groups["shop"].Value, StringComparison.OrdinalIgnoreCase)).ToList();
                Match list = Regex.Match(path, "^/productlist-(?<page>\\d+)\\.html$");
                if (shop.Count > 0 && list.Success)
                {
                    return ShopPage(shop, int.Parse(list.Groups["page"].Value));
                }
                Product product = shop.FirstOrDefault(p => p.Link == "//" + host + path);
                return product == null ? null : ProductPage(product);
            }
            if (method == "POST" && host == "hz-productposting.alibaba.com" && path == "/product/ranksearch/rankSearch.htm")
            {
                return RankSearchPage(Parameters(cookie ?? "", ';'), Parameters(form));
            }
            return null;
        }

        private static Dictionary<string, string> Parameters(string text, char separator = '&')
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in text.Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                if (i > 0)
                {
                    values[pair.Substring(0, i).Trim()] = WebUtility.UrlDecode(pair.Substring(i + 1).Trim());
                }
            }
            return values;
        }

        private List<Product> Search(string text)
        {
            return catalog.Where(p => p.Matches(text)).ToList();
        }

        private string SearchPage(string text, int page)
        {
            List<Product> found = Search(text);
            StringBuilder sb = new StringBuilder("<html><body>");
            sb.AppendFormat("<div class=\"search-result\">View <strong>{0}</strong> Products</div>", found.Count.ToString("#,0", CultureInfo.InvariantCulture));
            foreach (Product p in found.Skip((page - 1) * SearchPageSize).Take(SearchPageSize))
            {
                sb.AppendFormat("<div class=\"m-product-item\"><div class=\"title\"><h2><a href=\"{0}\" title=\"{1}\">{1}</a></h2></div><div class=\"item-action\"></div></div>", p.Link, p.HtmlTitle);
            }
            return sb.Append("</body></html>").ToString();
        }

        private static string ShopPage(List<Product> shop, int page)
        {
            int pageCount = (shop.Count + ShopPageSize - 1) / ShopPageSize;
            StringBuilder sb = new StringBuilder("<html><body>");
            foreach (Product p in shop.Skip((page - 1) * ShopPageSize).Take(ShopPageSize))
            {
                sb.AppendFormat("<div class=\"biz-product-item\"><a href=\"{0}\" title=\"{1}\"><img src=\"{0}.jpg\"></a><div class=\"quantity\">1 Piece</div></div>", p.Link, p.HtmlTitle);
            }
            sb.AppendFormat("<div class=\"pager\"><span>{0} of {1} Page</span></div>", page, pageCount);
            return sb.Append("</body></html>").ToString();
        }

        private static string ProductPage(Product p)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<html><head><link rel=\"canonical\" href=\"{0}\"><title>{1}</title>", p.Link, p.HtmlTitle);
            if (p.Keywords != "")
            {
                sb.AppendFormat("<script>gdata.define('keywords', '{0}')</script>", p.Keywords);
            }
            sb.AppendFormat("</head><body><h1>{0}</h1>", p.HtmlTitle);
            if (p.ModelNumber != "")
            {
                sb.AppendFormat("<dl><dt>Model Number:</dt><dd><div class=\"ellipsis\">{0}</div></dd></dl>", WebUtility.HtmlEncode(p.ModelNumber));
            }
            return sb.Append("</body></html>").ToString();
        }

        /// <summary>
        /// Signed in when the cookie names a shop and its ctoken equals the form's token.
        /// </summary>
        private string RankSearchPage(Dictionary<string, string> cookie, Dictionary<string, string> form)
        {
            string shop, ctoken, token, text;
            if (!cookie.TryGetValue("shop", out shop) || !cookie.TryGetValue("ctoken", out ctoken)
                || !form.TryGetValue("_csrf_token_", out token) || token == "" || token != ctoken)
            {
                return "<html><body><form id=\"login\">请登录</form></body></html>";
            }
            form.TryGetValue("queryString", out text);
            List<Product> found = Search(text ?? "");
            int index = found.FindIndex(p => p.Shop.Equals(shop, StringComparison.OrdinalIgnoreCase));
            string row;
            if (index < 0)
            {
                row = "<td colspan=\"3\">无匹配结果</td>";
            }
            else
            {
                Product p = found[index];
                string place = "约" + (index + 1).ToString("#,0", CultureInfo.InvariantCulture).Replace(",", "，");
                row = string.Format("<td><a href=\"{0}\" target=\"_blank\"><img src=\"{0}.jpg\"></a></td><td><a href=\"{0}\" target=\"_blank\">{1}</a></td><td><a href=\"{0}\" target=\"_blank\">{2}</a></td>", p.Link, p.HtmlTitle, place);
            }
            return "<html><body><table id=\"rank-searech-table\"><tr class=\"head\"><th>产品</th><th>标题</th><th>排名</th></tr><tr>" + row + "</tr></table></body></html>";
        }
    }
}
