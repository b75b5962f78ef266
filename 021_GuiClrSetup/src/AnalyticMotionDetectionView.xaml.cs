using GuiClr.App;
using GuiClr.ImagePanel;
using GuiClr.Iotas;
using Telerik.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Implements an analytics configuration view for motion detection
    /// </summary>
    public partial class AnalyticMotionDetectionView
    {
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public AnalyticMotionDetectionView()
        {
            // Loads the XAML-defined layout; no other state is set up here, so all behaviour comes
            // from the markup and its bindings.
            this.InitializeComponent();
        }
        #endregion Constructors

    }
}
