/*
 * Slot allocation methods with implicit values from Unknown 0 to Custom 4.
 */
namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers
{
	public enum SlotAllocationMethod
	{
		Unknown,
		Root,
		Entity,
		Stream,
		Custom
	}
}
