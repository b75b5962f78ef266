// Stand-in for the site's server: starts SiteServer on 127.0.0.1 and serves until stopped (Ctrl+C).
using System;
using System.Configuration;
using System.IO;

namespace Server
{
    public static class Program
    {
        /// <summary>Server.exe [port] [site.json]; the defaults come from App.config.</summary>
        public static int Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["Port"]);
            string site = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["Site"]);
            var server = new SiteServer(Site.Load(site), port);
            server.Start();
            Console.WriteLine($"Site server stand-in listening on {server.BaseAddress}");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }
    }
}
