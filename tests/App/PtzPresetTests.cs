using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using CmnClient.Login;
using EagleClr;
using GuiClr.App;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;
using NetCs;
using Pb.CmnSys.DeviceCmds;
using ProtoBuf;
using Server;
using Tests.Net;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// Go to preset on a PTZ camera as the image panel sends it (DeviceCmdManager.GotoPTZPreset):
    /// the command, its device id written by the id surrogate, reaches that PTZ part on the site's
    /// server; a command for a device the server does not hold is not taken.
    /// </summary>
    public class PtzPresetTests
    {
        /// <summary>
        /// Sends as 017's RpcClient does (its header, the body through Serializer.SerializeAll, 028's
        /// SRP client) to the one server, with a session already logged in.
        /// </summary>
        private sealed class SiteRpc : IRpcClient
        {
            public SiteServer Server;
            public CmnSys.ClientInfo Client;
            public byte[] Token;
            public Task<HttpResponseMessage> Sent;

            public float RequestTimeout_s { get; set; } = 10;

            public Task<HttpResponseMessage> SendMessage<TReq>(ClusterGid clusterGid, TReq request) where TReq : IProtoBufRpcRequest => throw new NotSupportedException();

            public Task<HttpResponseMessage> SendMessage<TReq>(DeviceGid device, TReq request) where TReq : IProtoBufRpcRequest
            {
                var header = new ProtoBufRequestHeader("Client", request.ServiceName, request.MethodName, 1,
                    new ClientApplicationGid(Client.clientId), device.ToClusterGid, device.ToServerGid, Token);
                var body = new MemoryStream();
                ProtoBuf.Serializer.SerializeWithLengthPrefix(body, header, PrefixStyle.Base128);
                GuiClr.App.Serializer.SerializeAll(body, request, new GuiClr.App.SerializationContext(device.ToClusterGid));
                var content = new ByteArrayContent(body.ToArray());
                content.Headers.ContentType = new MediaTypeHeaderValue(SiteServer.PbRpcMediaType);
                var http = new SrpHttpClient(new ClientSessionInfo("admin", "admin", SiteServer.Hex(Token), SiteServer.PbRpcMediaType), new Uri(Server.BaseAddress), "127.0.0.1", RequestTimeout_s);
                return Sent = http.RpcPostAsync(Client.clientId.ToString(), device.ToServerGid.UuidString(), "PbRpc#/1.0", "/rpc", content);
            }
        }

        [Fact]
        public async Task Go_to_preset_reaches_the_ptz_part_on_the_server_and_an_unknown_device_takes_nothing()
        {
            using (var server = LocalSite.Start())
            {
                var proxy = new RpcClientProxy(new EagleCs.Uuid(server.Site.Servers[0].Id), new EagleCs.Uuid(server.Site.Cluster.Id),
                    new global::Net.Endpoint("127.0.0.1", new Uri(server.BaseAddress).Port, false), EagleCs.Uuid.GenerateRandomUuid(), "admin", "admin", null);
                var rpc = new SiteRpc { Server = server, Client = new CmnSys.ClientInfo { clientId = EagleCs.Uuid.GenerateRandomUuid(), clientVersion = new EagleCs.Version(1, 0, 0, 0, 0), clientMachineName = "test" } };
                var initiate = proxy.Initiate("admin", rpc.Client);
                proxy.Authenticate(initiate.LoginToken, initiate.Params[0].PasswordHash("admin"));
                rpc.Token = proxy.Finalize(initiate.LoginToken).Session.sessionToken;
                var commands = server.Service<DeviceMgmtService>().Commands;
                var dome = server.Site.Cameras.First(c => c.Ptz != null);
                Uuid site = new Uuid(server.Site.Cluster.Id), host = new Uuid(dome.Server);

                var manager = new DeviceCmdManager(rpc);
                manager.GotoPTZPreset(new DeviceGid(new Uuid(dome.Ptz.Id), dome.Name, host, host, site), 2);
                await rpc.Sent;
                var (device, cmd) = Assert.Single(commands);
                Assert.Equal(SiteServer.Hex(dome.Ptz.Id.ToByteArray()), device);
                Assert.Equal(PTZPresetAction.PTZ_PRESET_ACTION_GOTO, cmd.deviceCmdPTZPreset.presetAction);
                Assert.Equal(2u, cmd.deviceCmdPTZPreset.index);

                manager.GotoPTZPreset(new DeviceGid(new Uuid(Guid.NewGuid()), "gone", host, host, site), 1);
                await rpc.Sent;
                Assert.Single(commands);
            }
        }
    }
}
