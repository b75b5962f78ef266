using System.Collections.Generic;
using LicenseLibrary;
using Xunit;

namespace Tests.Licensing
{
    public class LicenseEligibilityTests
    {
        private sealed class Licenses : ILicenseAdapter
        {
            private readonly LicenseFeatureInfo[] m_licenses;
            public Licenses(params LicenseFeatureInfo[] licenses) { m_licenses = licenses; }
            public IEnumerable<LicenseFeatureInfo> GetLicenses() => m_licenses;
        }

        private static LicenseFeatureInfo Regular(LicenseServerEdition edition, uint version, ushort devices) =>
            new LicenseFeatureInfo
            {
                ChannelType = LicenseCategory.Regular,
                ServerClass = new ServerClass(edition),
                MajorVersion = version,
                FeatureCounts = new FeatureCounts { DeviceConnections = devices },
            };

        [Fact]
        public void A_regular_licence_counts_for_its_version_and_trickles_down_to_lower_editions()
        {
            var counts = new LicenseEligibilityCalculator(new Licenses(Regular(LicenseServerEdition.Standard, 9, 10)))
                .CalculateFeatureCounts(9);

            Assert.Equal(10, counts[new ServerClass(LicenseServerEdition.Standard)].DeviceConnections);
            Assert.Equal(10, counts[new ServerClass(LicenseServerEdition.Core)].DeviceConnections);
        }

        [Fact]
        public void Licences_for_another_version_or_an_invalid_edition_make_nothing_eligible()
        {
            Assert.Empty(new LicenseEligibilityCalculator(new Licenses(Regular(LicenseServerEdition.Standard, 8, 10)))
                .CalculateFeatureCounts(9));
            Assert.Empty(new LicenseEligibilityCalculator(new Licenses(Regular(LicenseServerEdition.Invalid, 9, 10)))
                .CalculateFeatureCounts(9));
            Assert.Empty(new LicenseEligibilityCalculator(null).CalculateFeatureCounts(9));
        }
    }
}
