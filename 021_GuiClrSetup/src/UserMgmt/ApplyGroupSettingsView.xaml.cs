/*
 * Code-behind that only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup.UserMgmt {
	public partial class ApplyGroupSettingsView : UserControl {
		public ApplyGroupSettingsView() {
			InitializeComponent();
		}
	}
}
