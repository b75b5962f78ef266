using Eagle;
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.Search
{
	/// <summary>
	/// Interaction logic for PosSearchPanelUI.xaml
	/// </summary>
	public partial class PosSearchPanelUI
	{
		/// <summary>
		/// Hosts the results panel shown as this search panel's tab content.
		/// </summary>
		public PosSearchPanelUI()
		{
			InitializeComponent();
		}
	}
}
