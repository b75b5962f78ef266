/// <summary>
/// The week-defaults grid's sizes (DeviceWeekTemplates): 006's Module1 sets them in
/// InitHeaderHeightY20, InitRowHeightY32 and InitDeviceLabelWidthX200 (that file is still in the
/// quarantine), and no file declared them. Read here at the same scaled values; computed on read, so
/// touching Module1 does not start Layout's screen-DPI set-up.
/// </summary>
internal partial class Module1
{
	internal static int headerHeight
	{
		get { return GuiClr.Layout.ScaleY(20); }
	}

	internal static int rowHeight
	{
		get { return GuiClr.Layout.ScaleY(32); }
	}

	internal static int deviceLabelWidth
	{
		get { return GuiClr.Layout.ScaleX(200); }
	}
}
