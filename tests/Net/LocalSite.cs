using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Server;

namespace Tests.Net
{
    /// <summary>Starts the server stand-in in this process on a free loopback port, with stubs/Server/site.json.</summary>
    public static class LocalSite
    {
        public static SiteServer Start()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new SiteServer(Site.Load(Path.Combine(Path.GetDirectoryName(typeof(LocalSite).Assembly.Location), "site.json")), port);
            server.Start();
            return server;
        }
    }
}
