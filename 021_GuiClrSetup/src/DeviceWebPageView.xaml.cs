using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
	/// <summary>
	/// Interaction logic for DeviceWebPageView.xaml
	/// </summary>
	public partial class DeviceWebPageView
	{
		public DeviceWebPageView()
		{
			// Builds the browser control declared in DeviceWebPageView.xaml.
			InitializeComponent();
		}
	}
}
