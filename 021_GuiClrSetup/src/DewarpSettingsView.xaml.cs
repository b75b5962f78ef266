/*
 * Code-behind for the dewarp settings view; its constructor only calls InitializeComponent to load
 * the XAML.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

using GuiClr.ImagePanel;

namespace GuiClr.Setup
{
	/// <summary>
	/// Interaction logic for DewarpSettingsView.xaml
	/// </summary>
	public partial class DewarpSettingsView : UserControl
	{
		public DewarpSettingsView()
		{
			InitializeComponent();
		}
    }
}
