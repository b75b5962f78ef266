/*
 * Code-behind for a user control whose content is built from its XAML.
 */
using System.Windows.Controls;

namespace GuiClr.Search
{
	public partial class BookmarkSearchPanelUI : UserControl
	{
		public BookmarkSearchPanelUI()
		{
			InitializeComponent();
		}
	}
}
