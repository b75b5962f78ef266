using System.Windows.Controls;

namespace GuiClr.Setup.ExternalNotification
{
    /// <summary>
    /// Interaction logic for SiaOverIpCfgView.xaml
    /// </summary>
    public partial class SiaOverIpCfgView : UserControl
    {
        /// <summary>
        /// The view carries no logic here; its bindings target SiaOverIpCfg.
        /// </summary>
        public SiaOverIpCfgView()
        {
            InitializeComponent();
        }
    }
}
