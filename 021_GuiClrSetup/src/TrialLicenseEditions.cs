/*
 * Trial editions backed by uint values 0 to 2, named after license server classes.
 */
namespace GuiClr.Setup
{
    enum TrialLicenseEditions : uint 
    {
        LicenseServerClass_core = 0,
        LicenseServerClass_standard = 1,
        LicenseServerClass_enterprise = 2
    };
}
