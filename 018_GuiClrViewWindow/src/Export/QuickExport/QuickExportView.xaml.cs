using System.Windows.Controls;

namespace GuiClr.ViewWindow.Export.QuickExport
{
    public partial class QuickExportView : UserControl
    {
        /// <summary>
        /// Loads the XAML: the device, its thumbnail, the time range (the GroupBox named TimePicker), the format and the Export button.
        /// </summary>
        public QuickExportView()
        {
            InitializeComponent();
        }
    }
}
