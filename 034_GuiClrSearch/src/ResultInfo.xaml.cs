using System.Windows.Controls;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for ResultInfo.xaml
    /// </summary>
    public partial class ResultInfo : UserControl
    {
        /// <summary>
        /// Result details view with no logic of its own.
        /// </summary>
        public ResultInfo()
        {
            InitializeComponent();
        }
    }
}
