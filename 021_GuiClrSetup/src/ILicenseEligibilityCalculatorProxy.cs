/*
 * Returns feature counts for a version and a target license server class.
 */
namespace GuiClr.Setup
{
    public interface ILicenseEligibilityCalculatorProxy
    {
        LicenseEligibilityFeatureCounts CalculateFeatureCounts(uint version, App.LicenseServerClass targetServerClass);
    }
}
