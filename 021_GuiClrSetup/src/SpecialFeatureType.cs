/*
 * Special features, as reported by ILicenseEligibilityFeatureViewModel.FeatureType.
 */
namespace GuiClr.Setup
{
    public enum SpecialFeatureType
    {
    	LPR,
	    FIPS,
        POS,
        Failover,
        Analytics,
        FaceMatch,
        WeaponDetection
    }
}
