/*
 * Sends GET requests and form POSTs, blocking until the body is read, and turns each outcome into
 * an ExecResult. Both public methods build a request and hand it to Send. Send adds the headers,
 * sends the request, stores the body as ReturnValue and always disposes the request.
 */
using AlibabaApp.Model;
using AlibabaRankApp.Model;
using System;
using System.Net.Http;
using System.Text;

namespace AlibabaApp.Bll
{
    /// <summary>
    /// Fetches pages with one shared HttpClient. Cookies are not kept by the handler: the signed-in
    /// seller's cookie string is sent as it is on every request.
    /// </summary>
    public static class WebBLL
    {
        /// <summary>
        /// Created once and reused for every call in the process.
        /// </summary>
        private static readonly HttpClient Client = new HttpClient(new HttpClientHandler { UseCookies = false });

        /// <summary>
        /// GET请求页面
        /// </summary>
        public static ExecResult GetHTML(string url, HttpAcceptEnum accept)
        {
            return Send(new HttpRequestMessage(HttpMethod.Get, url), accept, null);
        }

        /// <summary>
        /// POST表单并获取页面
        /// </summary>
        public static ExecResult GetPostHTML(string url, HttpAcceptEnum accept, string postData, string referer)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, url);
            // postData is sent exactly as given, so field values must already be URL-encoded. A
            // null postData makes StringContent throw here, before Send's try block can catch it.
            request.Content = new StringContent(postData, Encoding.UTF8, "application/x-www-form-urlencoded");
            return Send(request, accept, referer);
        }

        private static ExecResult Send(HttpRequestMessage request, HttpAcceptEnum accept, string referer)
        {
            ExecResult result = new ExecResult();
            try
            {
                if (accept == HttpAcceptEnum.Html)
                {
                    request.Headers.TryAddWithoutValidation("Accept", "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8");
                }
                if (!string.IsNullOrEmpty(referer))
                {
                    // new Uri throws for a relative or malformed referer, and the catch below
                    // reports that as HTTP_ERROR.
                    request.Headers.Referrer = new Uri(referer);
                }
                // The header is skipped while no login is set. Only the insiterank command sets
                // one, so rank and wholesaler requests go without a cookie.
                if (GlobalBLL.LoginCookie != null)
                {
                    request.Headers.TryAddWithoutValidation("Cookie", GlobalBLL.LoginCookie.CookieString);
                }
                // GetAwaiter().GetResult() blocks the calling thread. The response is disposed as
                // soon as its body has been read.
                using (HttpResponseMessage response = Client.SendAsync(request).GetAwaiter().GetResult())
                {
                    // A non-2xx status throws here, so ReturnValue stays null and the caller
                    // receives HTTP_ERROR.
                    response.EnsureSuccessStatusCode();
                    result.ReturnValue = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                }
                return result.SetValue(ExecState.Success, "", "", "", "");
            }
            catch (Exception ex)
            {
                // Any failure, whether a status, an address or a network error, gives state
                // Execption, code HTTP_ERROR and the exception's message.
                return result.SetValue(ExecState.Execption, "HTTP_ERROR", ex.Message, "", "");
            }
            finally
            {
                request.Dispose();
            }
        }
    }
}
