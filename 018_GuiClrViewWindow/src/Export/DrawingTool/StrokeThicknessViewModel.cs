/*
 * Holds one stroke-thickness option for a drawing tool: the thickness, an ellipse preview and a
 * tooltip, all notifying through the Telerik view-model base; ToolTip notifies on every set, the
 * others only on change.
 */
using System.Windows;
using System.Windows.Media;

namespace GuiClr.ViewWindow.Export.DrawingTool
{
    public class StrokeThicknessViewModel: Telerik.Windows.Controls.ViewModelBase
    {
        private double m_thickness;
        private EllipseGeometry m_ellipseGeometry;
        private string m_toolTip;

        public StrokeThicknessViewModel(double thickness)
        {
            Thickness = thickness;
        }

        public double Thickness
        {
            get => m_thickness;

            set
            {
                if (m_thickness != value)
                {
                    m_thickness = value;

                    OnPropertyChanged(nameof(Thickness));
                }
            }
        }

        public EllipseGeometry EllipseGeometry
        {
            get
            {
                // Builds a new circle from the stored RadiusX alone, centered at (r, r) so it fits
                // a 2r square at the origin: RadiusX 5 gives center (5, 5) and radii 5. A geometry
                // must be set before this is read.
                var r = m_ellipseGeometry.RadiusX;
                return new EllipseGeometry { Center = new Point(r,r), RadiusX = r, RadiusY = r };
            }

            set
            {
                if (m_ellipseGeometry != value)
                {
                    m_ellipseGeometry = value;

                    OnPropertyChanged(nameof(EllipseGeometry));
                }
            }
        }

        public string ToolTip
        {
            get => m_toolTip;

            set
            {
                m_toolTip = value;

                OnPropertyChanged(nameof(ToolTip));
            }
        }

    }
}
