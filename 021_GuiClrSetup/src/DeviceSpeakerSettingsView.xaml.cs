/*
 * Code-behind for the speaker settings view; the constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;

namespace GuiClr.Setup
{
	/// <summary>
	/// Interaction logic for DeviceSpeakerSettingsView.xaml
	/// </summary>
	public partial class DeviceSpeakerSettingsView
	{
		public DeviceSpeakerSettingsView()
		{
			InitializeComponent();
		}
	}
}
