using System;
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using GuiClr.Setup;
using Tests.Search;
using Xunit;

namespace Tests.Setup
{
    /// <summary>
    /// The licensing pages' rules (021 LicensingManager): a licence server's refusal is shown by the
    /// message of its reason, and a site counts as factory licensed only when all its servers were
    /// factory installed.
    /// </summary>
    public class LicensingManagerTests
    {
        private static ISystemCatalog Site(params InstallerType[] servers)
        {
            var infos = new List<IServerInfo>();
            foreach (InstallerType type in servers)
                infos.Add(new Fake<IServerInfo>(new Dictionary<string, Func<object[], object>> { { "get_InstallerType", _ => type } }).Instance);
            return new Fake<ISystemCatalog>(new Dictionary<string, Func<object[], object>> { { "GetServers", _ => infos } }).Instance;
        }

        [Fact]
        public void A_refused_licence_is_reported_by_its_reason()
        {
            Assert.Equal("SiteLicensingInvalidSiteFingerprintError", LicensingManager.GetLicenseKeyErrorMessage(Error.k_BulkLicenseSiteFingerprintError));
            Assert.Equal("SiteLicensingAuthenticationError", LicensingManager.GetLicenseKeyErrorMessage(Error.k_LicenseAuthenticationError));
            Assert.Equal("SiteLicensingMalformedError", LicensingManager.GetLicenseKeyErrorMessage(Error.e_Protobuf_Deserialization));
            Assert.Equal("SiteLicensingUnknownError", LicensingManager.GetLicenseKeyErrorMessage(Error.Timeout));
        }

        [Fact]
        public void A_site_is_factory_licensed_only_when_every_server_was_factory_installed()
        {
            Assert.True(LicensingManager.HasFactoryServerLicense(null, Site(InstallerType.Factory, InstallerType.Factory)));
            Assert.False(LicensingManager.HasFactoryServerLicense(null, Site(InstallerType.Factory, InstallerType.installer_windows)));
        }
    }
}
