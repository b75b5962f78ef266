/*
 * Code-behind that only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup {
	public partial class BackupSetupPanelUI : UserControl {
		public BackupSetupPanelUI() {
			InitializeComponent();
		}
	}
}
