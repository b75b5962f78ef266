using System;
using GuiClr.Audit;
using Xunit;

namespace Tests.Audit
{
    /// <summary>
    /// A server's analytics row in the site health panel: the server proxy hands it the service
    /// state and the GPU names it reads from the directory (a name the client doesn't know reads as
    /// Unknown). A bad install names both GPUs, unless the server's GPU is one the client can't
    /// name; a disabled service counts as offline but shows no row.
    /// </summary>
    public class SiteHealthAnalyticsTests
    {
        private static GpuArchitectureType Gpu(string name) =>
            Enum.TryParse(name, out GpuArchitectureType gpu) ? gpu : GpuArchitectureType.Unknown;

        [Fact]
        public void A_bad_install_names_the_gpus_unless_the_servers_is_unknown()
        {
            var row = new SiteHealthAnalyticsServiceProxy { ServiceState = AnalyticsServiceState.IncorrectInstall };
            row.SystemGpuArchitecture = Gpu("Turing");
            row.InstalledGpuArchitecture = Gpu("Pascal");

            Assert.Equal(SiteHealthAnalyticsStatus.IncorrectInstall, row.AnalyticsStatus);
            Assert.True(row.IsVisible);
            Assert.StartsWith("ServerStatusAuditPanelAnalyticsServiceBadInstall", row.AnalyticsStatusTooltip);

            row.SystemGpuArchitecture = Gpu("Hopper");
            Assert.Equal("ServerStatusAuditPanelAnalyticsServiceUnsupportedGpu", row.AnalyticsStatusTooltip);
        }

        [Fact]
        public void A_disabled_service_is_offline_and_hidden_and_shows_no_statistics()
        {
            var row = new SiteHealthAnalyticsServiceProxy { IsStatAvailable = true, ServiceState = AnalyticsServiceState.Online };
            Assert.True(row.IsVisible);
            Assert.True(row.IsStatVisible);

            row.ServiceState = AnalyticsServiceState.Disabled;
            Assert.Equal(SiteHealthAnalyticsStatus.Offline, row.AnalyticsStatus);
            Assert.False(row.IsVisible);
            Assert.False(row.IsStatVisible);
        }
    }
}
