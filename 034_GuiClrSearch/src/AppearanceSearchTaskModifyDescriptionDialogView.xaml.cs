using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
	/// <summary>
	/// Interaction logic for AppearanceSearchTaskModifyDescriptionDialogView.xaml
	/// </summary>
	public partial class AppearanceSearchTaskModifyDescriptionDialogView : UserControl
	{
		/// <summary>
		/// Markup only; the view holds no logic of its own.
		/// </summary>
		public AppearanceSearchTaskModifyDescriptionDialogView()
		{
			this.InitializeComponent();
		}
	}
}
