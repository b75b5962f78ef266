/*
 * Code-behind for the setup view that loads its XAML and supplies a collection view filter.
 */
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using System.Windows.Controls;
using System.Windows.Data;

namespace GuiClr.Setup.UnifiedAnalyticsServer.View
{
    /// <summary>
    /// Interaction logic for UnifiedAnalyticsServerSetupView.xaml
    /// </summary>
    public partial class UnifiedAnalyticsServerSetupView : UserControl
    {
        public UnifiedAnalyticsServerSetupView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Feature view models are shown only while IsVisible is true; any other item keeps
        /// Accepted at its default of true.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            if (e.Item is IUnifiedAnalyticsFeatureViewModel featureViewModel)
            {
                e.Accepted = featureViewModel.IsVisible;
            }
        }
    }
}
