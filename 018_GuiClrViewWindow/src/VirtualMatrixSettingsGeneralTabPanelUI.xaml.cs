/*
 * Code-behind for a WPF user control whose constructor only loads its content defined in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Interaction logic for VirtualMatrixSettingsGeneralTabPanelUI.xaml
	/// </summary>
	public partial class VirtualMatrixSettingsGeneralTabPanelUI : UserControl
	{
		public VirtualMatrixSettingsGeneralTabPanelUI()
		{
			InitializeComponent();
		}
	}
}
