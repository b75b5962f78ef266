using System.Windows.Controls;
using GuiClr.Commands;

namespace GuiClr.Search
{
    /// <summary>
    /// Interaction logic for ResultActions.xaml
    /// </summary>
    public partial class ResultActions : ItemsControl
    {
        /// <summary>
        /// Container control for search result action commands.
        /// </summary>
        public ResultActions()
        {
            InitializeComponent();
        }
    }
}
