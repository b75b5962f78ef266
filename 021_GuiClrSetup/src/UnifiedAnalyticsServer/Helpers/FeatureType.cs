/*
 * Feature kinds; Unknown is 0 and the others number from 1 in declared order.
 */
namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers
{
	public enum FeatureType
	{
		Unknown = 0,
		Detection,
		AppearanceFeature,
		FaceMatching,
		FaceMaskDetection,
		LicensePlate,
		CloudAppearanceSearch,
		CloudWeaponDetection
	}
}
