using System.Windows.Controls;

namespace GuiClr.App
{
    /// <summary>
    /// Interaction logic for FindServerFormUI.xaml
    /// </summary>
    public partial class FindServerFormUI : UserControl
    {
        public FindServerFormUI()
        {
            // Only loads the XAML markup. The dialog's logic lives in FindServerForm.
            InitializeComponent();
        }
    }
}
