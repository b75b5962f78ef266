using System.Collections.Generic;
using GuiClr.App;
using GuiClr.Setup;
using LicenseLibrary;
using Xunit;
using LicenseServerClass = GuiClr.App.LicenseServerClass;

namespace Tests.Setup
{
    /// <summary>
    /// The upgrade eligibility page (021 LicenseEligibilityViewModel) as the licensing page builds
    /// it: the site's licences go through the calculator proxy to the licence library (025), and
    /// the channels the chosen version covers go first to the channels in use, the rest to the
    /// unused ones.
    /// </summary>
    public class LicenseEligibilityViewModelTests
    {
        private sealed class SiteLicences : ILicenseEligibilityAdapter
        {
            private readonly LicenseFeatureInfo[] m_licenses;
            public SiteLicences(params LicenseFeatureInfo[] licenses) { m_licenses = licenses; }
            public IEnumerable<LicenseFeatureInfo> GetLicenses() => m_licenses;
            public void ConvertLicenseData(SiteLicensePublicInfo licenseData) { }
            public ServerClass ConvertServerClass(LicenseServerClass? serverClass) => new LicenseEligibilityAdapter().ConvertServerClass(serverClass);
        }

        private static LicenseEligibilityViewModel Page(uint activated, uint inUse, ushort eligible, uint version) =>
            new LicenseEligibilityViewModel(
                new LicensingCs.LicenseFeatures { NumDeviceConnections = activated }, 8, null, new List<uint> { version },
                LicenseServerClass.standard, inUse,
                new SiteLicences(new LicenseFeatureInfo
                {
                    ChannelType = LicenseCategory.Regular,
                    ServerClass = new ServerClass(LicenseServerEdition.Standard),
                    MajorVersion = 9,
                    FeatureCounts = new FeatureCounts { DeviceConnections = eligible },
                }));

        [Fact]
        public void Eligible_channels_cover_the_channels_in_use_first_then_the_unused_ones()
        {
            LicenseEligibilityViewModel page = Page(12, 7, 10, 9);

            Assert.Equal(10u, page.ChannelsEligibleinNewVersion);
            Assert.Equal(7u, page.InUseChannelsEligibleForUpgrade);
            Assert.True(page.EligibleToUpgrade);
            Assert.Equal(5u, page.UnusedChannels);
            Assert.Equal(3u, page.UnusedChannelsEligibleForUpgrade);
            Assert.Equal(2u, page.UnusedChannelsSmartUpgradesNeeded);
            Assert.False(page.UnusedChannelsEligibleToUpgrade);
        }

        [Fact]
        public void A_version_no_licence_covers_leaves_every_channel_needing_an_upgrade()
        {
            LicenseEligibilityViewModel page = Page(12, 7, 10, 10);

            Assert.Equal(0u, page.ChannelsEligibleinNewVersion);
            Assert.Equal(7u, page.InUseChannelsSmartUpgradesNeeded);
            Assert.False(page.EligibleToUpgrade);
            Assert.Equal(12u, page.TotalActivatedChannelsSmartUpgradesNeeded);
        }

        [Fact]
        public void More_channels_in_use_than_activated_leave_no_unused_channels()
        {
            LicenseEligibilityViewModel page = Page(5, 7, 10, 9);

            Assert.Equal(0u, page.UnusedChannels);
            Assert.Equal(0u, page.UnusedChannelsEligibleForUpgrade);
            Assert.True(page.EligibleToUpgrade);
        }
    }
}
