/*
 * WPF user control whose constructor only loads the layout declared in its paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

using GuiClr.Search;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for AppearanceSearchPanelUI.xaml
    /// </summary>
    public partial class AppearanceSearchPanelUI : UserControl
    {
        public AppearanceSearchPanelUI()
        {
            // Named child elements from the XAML stay null until this call builds them.
            InitializeComponent();
        }
    }
}
