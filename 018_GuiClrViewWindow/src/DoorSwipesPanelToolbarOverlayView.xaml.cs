/*
 * Code-behind for a toolbar overlay user control that only loads its XAML layout and adds no logic
 * of its own.
 */
using GuiClr.Configs;
using GuiClr.ImagePanel;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for DoorSwipesPanelToolbarOverlayView.xaml
    /// </summary>
    public partial class DoorSwipesPanelToolbarOverlayView : UserControl
    {
        public DoorSwipesPanelToolbarOverlayView()
        {
            InitializeComponent();
        }
    }
}
