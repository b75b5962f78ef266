using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for HelpDocumentView.xaml
    /// </summary>
    public partial class HelpDocumentView : UserControl
    {
        public HelpDocumentView()
        {
            InitializeComponent();
        }
    }
}
