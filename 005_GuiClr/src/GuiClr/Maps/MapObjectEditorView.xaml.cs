/*
 * Code-behind that only loads the XAML-defined layout for this user control.
 */
using System.Windows.Controls;

namespace GuiClr.Maps
{
    public partial class MapObjectEditorView : UserControl
    {
        public MapObjectEditorView()
        {
            InitializeComponent();
        }
    }
}
