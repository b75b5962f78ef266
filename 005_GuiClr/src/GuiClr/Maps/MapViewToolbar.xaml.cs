using System.Windows.Controls;

namespace GuiClr.Maps
{
    /// <summary>
    /// The map editor tab's toolbar: the map's name, Save and Edit properties, bound to the tab
    /// (MapEditorTabPanel sets itself as the DataContext).
    /// </summary>
    public partial class MapViewToolbar : UserControl
    {
        public MapViewToolbar()
        {
            InitializeComponent();
        }
    }
}
