/*
 * Gives command buttons their own default style key, so a theme can style them apart from
 * ToolbarButton while they inherit its behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
	public class ToolbarCommandButton : ToolbarButton
	{
		static ToolbarCommandButton()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ToolbarCommandButton), new FrameworkPropertyMetadata(typeof(ToolbarCommandButton)));
		}
	}
}
