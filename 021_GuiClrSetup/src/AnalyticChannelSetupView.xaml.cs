using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// The analytics channel pages' view (AnalyticChannelSetupLegacy and AnalyticChannelSetupAtomic):
    /// everything it shows is bound to the page, its DataContext.
    /// </summary>
    public partial class AnalyticChannelSetupView : UserControl
    {
        public AnalyticChannelSetupView()
        {
            InitializeComponent();
        }
    }
}
