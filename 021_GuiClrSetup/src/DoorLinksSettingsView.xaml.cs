/*
 * Code-behind for the door links view; its constructor only loads the XAML content.
 */
using System.Windows.Controls;

namespace GuiClr.Setup
{
	public partial class DoorLinksSettingsView : UserControl
	{
		public DoorLinksSettingsView()
		{
			InitializeComponent();
		}
	}
}
