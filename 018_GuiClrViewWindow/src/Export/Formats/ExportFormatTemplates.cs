using System.Windows;

namespace GuiClr.ViewWindow.Export.Formats
{
    /// <summary>
    /// Interaction logic for ExportFormatTemplates.xaml
    /// </summary>
    public class ExportFormatTemplates : ResourceDictionary
    {
        /// <summary>
        /// Only the XAML resources are loaded; no code runs here.
        /// </summary>
        public ExportFormatTemplates()
        {
        }
    }
}
