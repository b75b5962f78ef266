/*
 * Code-behind for the ResourceLoadbar user control; it only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace GuiClr.Setup.UnifiedAnalyticsServer.View
{
    /// <summary>
    /// Interaction logic for ResourceLoadbar.xaml
    /// </summary>
    public partial class ResourceLoadbar : UserControl
    {
        #region Methods

        public ResourceLoadbar()
        {
            InitializeComponent();
        }

        #endregion
    }
}
