using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The toolbar drawn over an image panel; its data context is the panel.
    /// </summary>
    public partial class ToolbarOverlayView : UserControl
    {
        public ToolbarOverlayView()
        {
            InitializeComponent();
            // The door menus drop from their buttons, also when the grant menu is opened by its
            // key (ImagePanel.IsGrantDoorAccessMenuOpen) rather than by the button.
            m_doorSwipesMenu.PlacementTarget = m_doorSwipesButton;
            m_grantDoorAccessMenu.PlacementTarget = m_grantDoorAccessButton;
            m_searchMenu.PlacementTarget = m_searchButton;
        }

        private void OnDoorSwipesClick_(object sender, RoutedEventArgs e)
        {
            m_doorSwipesMenu.IsOpen = true;
        }

        /// <summary>
        /// The motion and thumbnail searches of the focused view (DeviceSearchMenu).
        /// </summary>
        private void OnSearchClick_(object sender, RoutedEventArgs e)
        {
            m_searchMenu.IsOpen = true;
        }
    }
}
