using System.Windows.Controls;

using GuiClr.Search;

namespace GuiClr.Search
{
	/// <summary>
	/// Interaction logic for AppearanceSearchOptionsView.xaml
	/// </summary>
	public partial class AppearanceSearchOptionsView : UserControl
	{
		public AppearanceSearchOptionsView()
		{
			// Builds the visual tree declared in the XAML.
			InitializeComponent();
		}

		/// <summary>
		/// The search opens its own tab (AppearanceSearchOptions.SearchCommand), so the dialog closes.
		/// </summary>
		private void OnSearchClick_( object sender, System.Windows.RoutedEventArgs e )
		{
			var window = System.Windows.Window.GetWindow( this );
			if( window != null )
				window.DialogResult = true;
		}
	}
}
