/*
 * Code-behind for the note dialog; the view's markup is loaded by InitializeComponent.
 */
using System.Windows.Controls;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public partial class ExportNoteView
        : UserControl
    {
        public ExportNoteView()
        {
            InitializeComponent();
        }
    }
}
