using System.Windows.Controls;
using System.Windows.Input;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The view of an image panel's PtzSecondaryPanel (its data context): presets, patterns, tours,
    /// auxiliaries, home, lock and menu call the panel's methods; zoom, iris and focus run while
    /// their button is held.
    /// </summary>
    public partial class PtzSecondaryPanelView : UserControl
    {
        public PtzSecondaryPanelView()
        {
            InitializeComponent();
        }

        private PtzSecondaryPanel Panel_ => DataContext as PtzSecondaryPanel;

        private void OnZoomInPressed_(object sender, MouseButtonEventArgs e) { Panel_?.ZoomInPressed(); }
        private void OnZoomInReleased_(object sender, MouseButtonEventArgs e) { Panel_?.ZoomInReleased(); }
        private void OnZoomOutPressed_(object sender, MouseButtonEventArgs e) { Panel_?.ZoomOutPressed(); }
        private void OnZoomOutReleased_(object sender, MouseButtonEventArgs e) { Panel_?.ZoomOutReleased(); }
        private void OnIrisOpenPressed_(object sender, MouseButtonEventArgs e) { Panel_?.IrisOpenPressed(); }
        private void OnIrisOpenReleased_(object sender, MouseButtonEventArgs e) { Panel_?.IrisOpenReleased(); }
        private void OnIrisClosePressed_(object sender, MouseButtonEventArgs e) { Panel_?.IrisClosePressed(); }
        private void OnIrisCloseReleased_(object sender, MouseButtonEventArgs e) { Panel_?.IrisCloseReleased(); }
        private void OnFocusNearPressed_(object sender, MouseButtonEventArgs e) { Panel_?.FocusNearPressed(); }
        private void OnFocusNearReleased_(object sender, MouseButtonEventArgs e) { Panel_?.FocusNearReleased(); }
        private void OnFocusFarPressed_(object sender, MouseButtonEventArgs e) { Panel_?.FocusFarPressed(); }
        private void OnFocusFarReleased_(object sender, MouseButtonEventArgs e) { Panel_?.FocusFarReleased(); }
    }
}
