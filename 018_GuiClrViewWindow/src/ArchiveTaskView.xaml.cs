/*
 * Code-behind that only loads the backup panel's markup-defined view.
 */
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    public partial class ArchiveTaskView : UserControl
    {
        public ArchiveTaskView()
        {
            this.InitializeComponent();
        }
    }
}
