using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// Interaction logic for TeachSettingsUI.xaml
    /// </summary>
    public partial class TeachSettingsUI : UserControl
    {
        /// <summary>
        /// TeachSettings sets the DataContext after this constructor returns.
        /// </summary>
        public TeachSettingsUI()
        {
            InitializeComponent();
        }
    }
}
