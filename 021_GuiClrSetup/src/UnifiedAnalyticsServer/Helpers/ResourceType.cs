/*
 * Resource kinds; Unknown is 0, then Processing 1, Compute 2, Decode 3.
 */
namespace GuiClr.Setup.UnifiedAnalyticsServer.Helpers
{
	public enum ResourceType
	{
		Unknown = 0,
		Processing,
		Compute,
		Decode
	}
}
