using System.Windows.Controls;

namespace GuiClr.ViewWindow.Export.QuickExport
{
    public partial class QuickExportView : UserControl
    {
        /// <summary>
        /// Loads the XAML; the view holds only the telerik GroupBox named TimePicker.
        /// </summary>
        public QuickExportView()
        {
            InitializeComponent();
        }
    }
}
