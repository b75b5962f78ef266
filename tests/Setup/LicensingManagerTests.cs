using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using EagleClr;
using GuiClr.App;
using GuiClr.Setup;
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
        /// <summary>
        /// An interface answered from a table of property values; any other call is not supported.
        /// </summary>
        private sealed class Fake<T> : RealProxy
        {
            private readonly Dictionary<string, object> m_values;

            public Fake(Dictionary<string, object> values) : base(typeof(T))
            {
                m_values = values;
            }

            public T Instance => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (!m_values.TryGetValue(call.MethodName, out object value))
                    throw new NotSupportedException(call.MethodName);
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private static ISystemCatalog Site(params InstallerType[] servers)
        {
            var infos = new List<IServerInfo>();
            foreach (InstallerType type in servers)
                infos.Add(new Fake<IServerInfo>(new Dictionary<string, object> { { "get_InstallerType", type } }).Instance);
            return new Fake<ISystemCatalog>(new Dictionary<string, object> { { "GetServers", infos } }).Instance;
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
