/*
 * Resource dictionary class with only an empty constructor.
 */
using System.Windows;

namespace GuiClr.ViewWindow.Export.Items
{
    public partial class ExportItemTemplates : ResourceDictionary
    {
        public ExportItemTemplates()
        {
        }
    }
}
