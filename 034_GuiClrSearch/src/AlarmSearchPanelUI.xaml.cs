/*
 * Code-behind for the alarm search panel's view; its constructor only loads the XAML-defined
 * layout through InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for AlarmSearchPanelUI.xaml
    /// </summary>
    public partial class AlarmSearchPanelUI : UserControl
    {
        public AlarmSearchPanelUI()
        {
            InitializeComponent();
        }
    }
}
