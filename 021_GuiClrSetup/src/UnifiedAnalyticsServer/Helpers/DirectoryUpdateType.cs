/*
 * Kinds of directory change; None is 0 and the others count up from 1 in declared order, so
 * inserting a member shifts every later value.
 */
namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers
{
	public enum DirectoryUpdateType
	{
		None = 0,
		IsAvailableChanged,
		AvailableSlotsChanged,
		ResourcesChanged,
		FeatureInfoChanged,
		EntityIsEnabledChanged,
		EntityHasErrorChanged,
		EntityResourcesChanged,
		EntityIsStandbyChanged,
		EntityDescriptorChanged
	}
}
