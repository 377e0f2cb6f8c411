using AlibabaSite;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Xunit;

// The program's HttpClient and login cookie are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlibabaApp.Tests
{
    /// <summary>
    /// Starts the site stand-in once, on a free port, with a catalog that holds every job test's
    /// products, and makes it the proxy of every HttpClient.
    /// </summary>
    public static class Site
    {
        private static SiteServer server;

        public static void Start()
        {
            if (server != null)
            {
                return;
            }
            List<string> catalog = new List<string>();
            catalog.AddRange(RankJobTests.Catalog());
            catalog.AddRange(InSiteRankJobTests.Catalog());
            catalog.AddRange(WholesalerJobTests.Catalog());
            string path = Path.Combine(Path.GetDirectoryName(Workbooks.NewPath()), "catalog.tsv");
            File.WriteAllLines(path, catalog);

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new SiteServer(port, path);
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
        }
    }
}
