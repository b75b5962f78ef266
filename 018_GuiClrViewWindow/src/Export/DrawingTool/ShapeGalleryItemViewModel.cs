/*
 * Describes one entry of the drawing tool's shape gallery: a geometry plus a tooltip.
 * CustomGeometry raises PropertyChanged only when the value changes, while ToolTip raises it on
 * every assignment, even with the same string.
 */
using Telerik.Windows.Controls;
using System.Windows.Media;

namespace GuiClr.ViewWindow.Export.DrawingTool
{
    using Geometry = System.Windows.Media.Geometry;
    public class ShapeGalleryItemViewModel : ViewModelBase
    {
        public Geometry CustomGeometry
        {
            get => m_customGeometry;
            set
            {
                if (m_customGeometry != value)
                {
                    m_customGeometry = value;
                    OnPropertyChanged(nameof(CustomGeometry));
                }
            }
        }

        public string ToolTip
        {
            get { return m_toolTip; }
            set
            {
                m_toolTip = value;
                OnPropertyChanged(nameof(ToolTip));
            }
        }

        private Geometry m_customGeometry;
        private string m_toolTip;
    }
}
