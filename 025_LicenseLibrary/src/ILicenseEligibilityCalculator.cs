/*
 * Contract for computing per-edition feature counts for one major version.
 */
namespace LicenseLibrary
{
    public interface ILicenseEligibilityCalculator
    {
        FeaturesByEdition CalculateFeatureCounts(uint majorVersion);
    }
}
