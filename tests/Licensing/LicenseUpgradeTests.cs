using System.Collections.Generic;
using LicenseLibrary;
using Xunit;

namespace Tests.Licensing
{
    public class LicenseUpgradeTests
    {
        private sealed class Licenses : ILicenseAdapter
        {
            private readonly LicenseFeatureInfo[] m_licenses;
            public Licenses(params LicenseFeatureInfo[] licenses) { m_licenses = licenses; }
            public IEnumerable<LicenseFeatureInfo> GetLicenses() => m_licenses;
        }

        private static LicenseFeatureInfo Licence(LicenseCategory category, LicenseServerEdition edition, uint version, ushort devices) =>
            new LicenseFeatureInfo
            {
                ChannelType = category,
                ServerClass = new ServerClass(edition),
                MajorVersion = version,
                FeatureCounts = new FeatureCounts { DeviceConnections = devices },
            };

        private static int Devices(uint version, LicenseServerEdition edition, params LicenseFeatureInfo[] licenses) =>
            new LicenseEligibilityCalculator(new Licenses(licenses)).CalculateFeatureCounts(version)[new ServerClass(edition)].DeviceConnections;

        [Fact]
        public void An_edition_upgrade_never_lifts_an_edition_above_the_next_lower_one()
        {
            Assert.Equal(20, Devices(9, LicenseServerEdition.Standard,
                Licence(LicenseCategory.Regular, LicenseServerEdition.Core, 9, 20),
                Licence(LicenseCategory.EditionUpgrade, LicenseServerEdition.Standard, 9, 30)));
        }

        [Fact]
        public void A_version_upgrade_carries_the_older_version_only_up_to_its_own_count()
        {
            Assert.Equal(15, Devices(9, LicenseServerEdition.Standard,
                Licence(LicenseCategory.Regular, LicenseServerEdition.Standard, 8, 20),
                Licence(LicenseCategory.VersionUpgrade, LicenseServerEdition.Standard, 9, 15)));
        }

        [Fact]
        public void Version_7_core_devices_are_upgraded_to_version_8_for_free()
        {
            Assert.Equal(10, Devices(8, LicenseServerEdition.Core,
                Licence(LicenseCategory.Regular, LicenseServerEdition.Core, 7, 10)));
            Assert.Empty(new LicenseEligibilityCalculator(new Licenses(
                Licence(LicenseCategory.Regular, LicenseServerEdition.Standard, 7, 10))).CalculateFeatureCounts(8));
        }
    }
}
