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
	}
}
