using System.IO;
using SyviRix.Bundle;
using Xunit;

namespace Tests.Installer
{
    public class BundleInfoTests
    {
        [Fact]
        public void The_bundle_manifest_beside_the_assembly_gives_the_upgrade_code_and_the_packages()
        {
            var manifest = Path.Combine(Path.GetDirectoryName(typeof(BundleInfo).Assembly.Location), "BootstrapperApplicationData.xml");
            File.WriteAllText(manifest,
                "<BootstrapperApplicationData xmlns='http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData'>" +
                "<WixBundleProperties UpgradeCode='{11111111-2222-3333-4444-555555555555}' />" +
                "<WixPackageProperties Package='ClientSetupId' DisplayName='Client' ProductCode='{A}' Version='7.1.0' />" +
                "<WixPackageProperties Package='Redist' />" +
                "<WixPayloadProperties Payload='p1' />" +
                "</BootstrapperApplicationData>");
            try
            {
                var info = BundleInfo.GetInstance();

                Assert.Equal("{11111111-2222-3333-4444-555555555555}", info.BundleUpgradeCode);
                Assert.Equal(new[] { "ClientSetupId", "Redist" }, info.BundledPackages.ConvertAll(p => p.PackageId));
                Assert.Equal("7.1.0", info.BundledPackages[0].Version);
                Assert.Null(info.BundledPackages[1].DisplayName);
                Assert.Single(info.PayloadProerties);
            }
            finally
            {
                File.Delete(manifest);
            }
        }
    }
}
