using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using CmnClient.Login;
using GuiClr.App;
using GuiClr.Rpc.Alarms;
using GuiClr.Rpc.ProtoBufHelpers;
using NetCs;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using Server;
using Tests.Net;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// A site alarm acknowledged as 018's AlarmManager sends it (017's request and header, 028's
    /// SRP HTTP client, routed by the alarm id's cluster) reaches that alarm on the site's server,
    /// and the alarm list the engine reads for the catalog then shows it acknowledged by the user.
    /// </summary>
    public class AlarmAcknowledgeTests
    {
        [Fact]
        public async Task An_acknowledged_site_alarm_is_listed_as_acknowledged_by_the_user()
        {
            using (var server = LocalSite.Start())
            {
                var endpoint = new global::Net.Endpoint("127.0.0.1", new Uri(server.BaseAddress).Port, false);
                var proxy = new RpcClientProxy(new EagleCs.Uuid(server.Site.Servers[0].Id), new EagleCs.Uuid(server.Site.Cluster.Id), endpoint, EagleCs.Uuid.GenerateRandomUuid(), "admin", "admin", null);
                var client = new CmnSys.ClientInfo { clientId = EagleCs.Uuid.GenerateRandomUuid(), clientVersion = new EagleCs.Version(1, 0, 0, 0, 0), clientMachineName = "test" };
                var initiate = proxy.Initiate("admin", client);
                proxy.Authenticate(initiate.LoginToken, initiate.Params[0].PasswordHash("admin"));
                byte[] token = proxy.Finalize(initiate.LoginToken).Session.sessionToken;

                var cluster = new ClusterGid(new EagleClr.Uuid(server.Site.Cluster.Id));
                var alarm = new AlarmGid(new EagleClr.Uuid(server.Site.Alarms[0].Id), cluster);
                var request = new AcknowledgeAlarmReq(alarm, "seen", AlarmAcknowledgePermission.Normal);
                var header = new ProtoBufRequestHeader("Client", request.ServiceName, request.MethodName, 1,
                    new ClientApplicationGid(client.clientId), alarm.ToClusterGid, new ServerGid(new EagleClr.Uuid(server.Site.Servers[0].Id), cluster), token);
                var body = new MemoryStream();
                ProtoBuf.Serializer.SerializeWithLengthPrefix(body, header, PrefixStyle.Base128);
                GuiClr.App.Serializer.SerializeAll(body, request, new GuiClr.App.SerializationContext(alarm.ToClusterGid));
                var content = new ByteArrayContent(body.ToArray());
                content.Headers.ContentType = new MediaTypeHeaderValue(SiteServer.PbRpcMediaType);

                var http = new SrpHttpClient(new ClientSessionInfo("admin", "admin", SiteServer.Hex(token), SiteServer.PbRpcMediaType), new Uri(server.BaseAddress), "127.0.0.1", 10);
                HttpResponseMessage response = await http.RpcPostAsync(client.clientId.ToString(), server.Site.Servers[0].Id.ToString(), "PbRpc#/1.0", "/rpc", content);
                var rspHdr = ProtoBuf.Serializer.DeserializeWithLengthPrefix<ProtoBufResponseHeader>(await response.Content.ReadAsStreamAsync(), PrefixStyle.Base128);
                Assert.Null(rspHdr.ApplicationError);

                var listed = JArray.Parse(new WebClient().DownloadString(server.BaseAddress + "engine/alarms"));
                var acknowledged = listed.Single(a => (Guid)a["Id"] == server.Site.Alarms[0].Id);
                Assert.Equal("Ack", (string)acknowledged["State"]);
                Assert.Equal("admin", (string)acknowledged["LastUserName"]);
                Assert.Equal("Active", (string)listed.Single(a => (Guid)a["Id"] == server.Site.Alarms[1].Id)["State"]);
            }
        }
    }
}
