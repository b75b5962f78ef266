/*
 * Code-behind for the Rialto analytics settings view that only loads its XAML-defined content when
 * constructed.
 */
using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for AnalyticFeatureSettingsRialtoView.xaml
    /// </summary>
    public partial class AnalyticFeatureSettingsRialtoView : UserControl
    {
        public AnalyticFeatureSettingsRialtoView()
        {
            InitializeComponent();
        }
    }
}
