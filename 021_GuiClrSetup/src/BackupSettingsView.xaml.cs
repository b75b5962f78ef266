using System.Windows.Controls;

namespace GuiClr.Setup
{
	/// <summary>
	/// Interaction logic for BackupSettingsView.xaml
	/// </summary>
	public partial class BackupSettingsView : UserControl
	{
		public BackupSettingsView()
		{
			this.InitializeComponent();
		}
	}
}
