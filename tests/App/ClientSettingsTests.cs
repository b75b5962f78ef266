using System;
using System.IO;
using EagleClr;
using GuiClr.App;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The Network tab's choices (018 ClientSettingsSetupPage) come back after a restart: the rate
    /// limit and each site's connection type; a site never set keeps its default.
    /// </summary>
    public class ClientSettingsTests
    {
        [Fact]
        public void The_rate_limit_and_a_sites_connection_type_survive_a_restart()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".settings");
            var site = new ClusterGid(new Uuid(Guid.NewGuid()));
            try
            {
                var settings = new ClientSettingsManager(file) { LimitRxDataRate = true };
                settings.SetConnectionType(site, NetworkConnectionType.NetworkConnectionType_RemoteCorp);
                Assert.True(settings.Save());

                var restarted = new ClientSettingsManager(file);
                Assert.True(restarted.LimitRxDataRate);
                Assert.Equal(NetworkConnectionType.NetworkConnectionType_RemoteCorp, restarted.GetConnectionType(site, true));
                Assert.Equal(NetworkConnectionType.NetworkConnectionType_RemoteInternet, restarted.GetConnectionType(new ClusterGid(new Uuid(Guid.NewGuid())), true));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
