using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Threading.Tasks;
using CmnClient.Login;
using GuiClr.App;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;
using NetCs;
using ProtoBuf;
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

        /// <summary>Logs a new client in as admin through 037's login client; its session token.</summary>
        public static byte[] Login(SiteServer server, out CmnSys.ClientInfo client)
        {
            var proxy = new RpcClientProxy(new EagleCs.Uuid(server.Site.Servers[0].Id), new EagleCs.Uuid(server.Site.Cluster.Id),
                new global::Net.Endpoint("127.0.0.1", new Uri(server.BaseAddress).Port, false), EagleCs.Uuid.GenerateRandomUuid(), "admin", "admin", null);
            client = new CmnSys.ClientInfo { clientId = EagleCs.Uuid.GenerateRandomUuid(), clientVersion = new EagleCs.Version(1, 0, 0, 0, 0), clientMachineName = "test" };
            var initiate = proxy.Initiate("admin", client);
            proxy.Authenticate(initiate.LoginToken, initiate.Params[0].PasswordHash("admin"));
            return proxy.Finalize(initiate.LoginToken).Session.sessionToken;
        }

        /// <summary>
        /// Posts a request as 017's RpcClient does (its header, the body through Serializer.SerializeAll,
        /// 028's SRP HTTP client) to the site's server, in the logged-in session.
        /// </summary>
        public static Task<HttpResponseMessage> PostRpc<TReq>(SiteServer server, CmnSys.ClientInfo client, byte[] token, TReq request, ClusterGid cluster, ServerGid host)
            where TReq : IProtoBufRpcRequest
        {
            var header = new ProtoBufRequestHeader("Client", request.ServiceName, request.MethodName, 1, new ClientApplicationGid(client.clientId), cluster, host, token);
            var body = new MemoryStream();
            ProtoBuf.Serializer.SerializeWithLengthPrefix(body, header, PrefixStyle.Base128);
            GuiClr.App.Serializer.SerializeAll(body, request, new GuiClr.App.SerializationContext(cluster));
            var content = new ByteArrayContent(body.ToArray());
            content.Headers.ContentType = new MediaTypeHeaderValue(SiteServer.PbRpcMediaType);
            var http = new SrpHttpClient(new ClientSessionInfo("admin", "admin", SiteServer.Hex(token), SiteServer.PbRpcMediaType), new Uri(server.BaseAddress), "127.0.0.1", 10);
            return http.RpcPostAsync(client.clientId.ToString(), host.UuidString(), "PbRpc#/1.0", "/rpc", content);
        }
    }
}
