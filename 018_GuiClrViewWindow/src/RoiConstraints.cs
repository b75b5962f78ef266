using System.Windows;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The region an ROI must stay inside (an LPR channel's region: 1034 by 1034 unless set).
    /// </summary>
    public class RoiConstraints
    {
        public RoiConstraints(Rect bounds)
        {
            Bounds = bounds;
        }

        public Rect Bounds { get; }
    }
}
