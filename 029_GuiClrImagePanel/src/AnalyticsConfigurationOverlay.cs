using System.Collections.Generic;
using System.Windows;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The overlay on which analytics regions are drawn. Its regions live in the overlays' fixed
    /// 1000 x 1000 space (see MotionRegionsOverlay).
    /// </summary>
    public partial class AnalyticsConfigurationOverlay
    {
        private const double k_size = 1000;

        /// <summary>
        /// A region covering the whole image (034's classified-object search starts with it).
        /// </summary>
        public static AnalyticROI MaximumSizedRoi
        {
            get
            {
                return new AnalyticROI
                {
                    Polygon = new List<Point> { new Point(0, 0), new Point(k_size, 0), new Point(k_size, k_size), new Point(0, k_size) }
                };
            }
        }
    }
}
