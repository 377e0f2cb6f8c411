// Stand-in for the Alibaba web site: starts SiteServer on a port with a catalog file.
using System;
using System.IO;
using System.Threading;

namespace AlibabaSite
{
    public class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: AlibabaSite <port> [catalog file]");
                return 1;
            }
            string catalog = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "catalog.tsv");
            using (new SiteServer(port, catalog))
            {
                Console.WriteLine("Alibaba site stand-in on port {0}, catalog {1}", port, catalog);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
