using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
	/// <summary>
	/// Interaction logic for LprWatchListsSetupView.xaml
	/// </summary>
	public partial class LprWatchListsSetupView : UserControl
	{
		/// <summary>
		/// Code-behind for the watch-list page view.
		/// </summary>
		public LprWatchListsSetupView()
		{
			InitializeComponent();
		}
	}
}
