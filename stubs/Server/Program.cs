// Stand-in for the site's server: starts SiteServer on 127.0.0.1 and serves until stopped (Ctrl+C).
using System;
using System.Configuration;
using System.IO;

namespace Server
{
    public static class Program
    {
        /// <summary>
        /// Server.exe [port] [site.json]: the site file defaults to App.config's Site, the port to the
        /// site's first server's, where the client looks for that server. The Tranquility API is also
        /// served over TLS on the site's tranquilityPort (the client's KEY_TQ_PORT).
        /// </summary>
        public static int Main(string[] args)
        {
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Site"]);
            var site = Site.Load(file);
            int port = args.Length > 0 ? int.Parse(args[0]) : site.Servers[0].Port;
            var server = new SiteServer(site, port, site.TranquilityPort);
            server.Start();
            Console.WriteLine($"Site server stand-in listening on {server.BaseAddress}");
            if (site.TranquilityPort > 0)
                Console.WriteLine($"Tranquility API over TLS on https://127.0.0.1:{site.TranquilityPort}/");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
