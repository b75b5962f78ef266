/*
 * Extends ILicenseAdapter to take in site license data and to map a nullable LicenseServerClass to
 * a ServerClass.
 */
using LicenseLibrary;

namespace GuiClr.App
{
    public interface ILicenseEligibilityAdapter : ILicenseAdapter
    {
        void ConvertLicenseData(SiteLicensePublicInfo licenseData);
        ServerClass ConvertServerClass(LicenseServerClass? serverClass);
    }
}
