using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.Rpc;
using GuiClr.Rpc.ProtoBufHelpers;
using Pb.CmnSys.DeviceCmds;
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
        /// <summary>Sends as 017's RpcClient does (LocalSite.PostRpc), in a logged-in session.</summary>
        private sealed class SiteRpc : IRpcClient
        {
            public SiteServer Server;
            public CmnSys.ClientInfo Client;
            public byte[] Token;
            public Task<HttpResponseMessage> Sent;

            public float RequestTimeout_s { get; set; } = 10;

            public Task<HttpResponseMessage> SendMessage<TReq>(ClusterGid clusterGid, TReq request) where TReq : IProtoBufRpcRequest => throw new NotSupportedException();

            public Task<HttpResponseMessage> SendMessage<TReq>(DeviceGid device, TReq request) where TReq : IProtoBufRpcRequest =>
                Sent = LocalSite.PostRpc(Server, Client, Token, request, device.ToClusterGid, device.ToServerGid);
        }

        [Fact]
        public async Task Go_to_preset_reaches_the_ptz_part_on_the_server_and_an_unknown_device_takes_nothing()
        {
            using (var server = LocalSite.Start())
            {
                var rpc = new SiteRpc { Server = server };
                rpc.Token = LocalSite.Login(server, out rpc.Client);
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
