/*
 * Code-behind for dialog content whose OK button closes the host window with a positive result.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
	/// <summary>
	/// Interaction logic for AppearanceSearchTaskModifyDescriptionDialogView.xaml
	/// </summary>
	public partial class AppearanceSearchTaskModifyDescriptionDialogView : UserControl
	{
		public AppearanceSearchTaskModifyDescriptionDialogView()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Setting DialogResult closes a window shown as a dialog; without a host window the click
		/// does nothing.
		/// </summary>
		private void OnOkClick_(object sender, System.Windows.RoutedEventArgs e)
		{
			var window = System.Windows.Window.GetWindow(this);
			if (window != null)
				window.DialogResult = true;
		}
	}
}
