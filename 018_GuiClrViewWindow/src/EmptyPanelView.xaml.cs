/*
 * Code-behind for the empty panel view; it only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for EmptyPanelView.xaml
    /// </summary>
    public partial class EmptyPanelView : UserControl
    {
        public EmptyPanelView()
        {
            InitializeComponent();
        }
    }
}
