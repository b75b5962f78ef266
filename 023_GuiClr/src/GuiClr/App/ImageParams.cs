using System.Windows;
using GuiClr.SavedViews;

namespace GuiClr.App
{
    /// <summary>
    /// An image panel's display settings as an export takes them: the levels, auto contrast, the
    /// region of interest (normalized) and the panel's saved ROI.
    /// </summary>
    public class ImageParams
    {
        public float blackLevel;
        public float gammaLevel;
        public float whiteLevel;
        public bool enableAutoContrast;
        public Rect roi;
        public PanelRoi panelRoi;
    }
}
