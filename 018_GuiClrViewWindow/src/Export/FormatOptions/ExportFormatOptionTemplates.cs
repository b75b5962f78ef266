/*
 * A ResourceDictionary subclass whose constructor adds nothing to the base dictionary.
 */
using System.Windows;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public class ExportFormatOptionTemplates : ResourceDictionary
    {
        public ExportFormatOptionTemplates()
        {
        }
    }
}
