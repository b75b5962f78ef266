/*
 * Pairs a WPF FillRule with a star preview geometry for one entry of the drawing tool's fill-rule
 * gallery. Both setters raise PropertyChanged only on an actual change. Reads of StarGeometry go
 * through GeometryExtensions.Clone instead of returning the stored field directly.
 */
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Diagrams;

namespace GuiClr.ViewWindow.Export.DrawingTool
{
    using Geometry = System.Windows.Media.Geometry;
    public class FillRuleViewModel: ViewModelBase
    {
        public FillRule FillRule
        {
            get => m_fillRule;
            set
            {
                if (m_fillRule != value)
                {
                    m_fillRule = value;
                    OnPropertyChanged(nameof(FillRule));
                }
            }
        }

        public Geometry StarGeometry
        {
            get => GeometryExtensions.Clone(m_starGeometry);
            set
            {
                if (m_starGeometry != value)
                {
                    m_starGeometry = value;
                    OnPropertyChanged(nameof(StarGeometry));
                }
            }
        }

        private FillRule m_fillRule;
        private Geometry m_starGeometry;
    }
}
