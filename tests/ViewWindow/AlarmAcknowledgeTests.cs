using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.Rpc.Alarms;
using GuiClr.Rpc.ProtoBufHelpers;
using Newtonsoft.Json.Linq;
using ProtoBuf;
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
                byte[] token = LocalSite.Login(server, out CmnSys.ClientInfo client);
                var cluster = new ClusterGid(new EagleClr.Uuid(server.Site.Cluster.Id));
                var alarm = new AlarmGid(new EagleClr.Uuid(server.Site.Alarms[0].Id), cluster);
                HttpResponseMessage response = await LocalSite.PostRpc(server, client, token, new AcknowledgeAlarmReq(alarm, "seen", AlarmAcknowledgePermission.Normal),
                    alarm.ToClusterGid, new ServerGid(new EagleClr.Uuid(server.Site.Servers[0].Id), cluster));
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
