/*
 * A XAML dim overlay whose constructor only loads its markup.
 */
namespace GuiClr.ImagePanel
{
    public partial class DimOverlay
    {
        public DimOverlay()
        {
            InitializeComponent();
        }
    }
}
