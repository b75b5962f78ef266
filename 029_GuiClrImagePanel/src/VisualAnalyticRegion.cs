using System.Windows;

namespace GuiClr.ImagePanel
{
    public abstract class VisualAnalyticRegion
    {
        public delegate void OnSelectedHandler(VisualAnalyticRegion region);
    }
}
