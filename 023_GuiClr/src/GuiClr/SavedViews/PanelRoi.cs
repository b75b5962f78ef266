namespace GuiClr.SavedViews
{
    /// <summary>
    /// Region of a panel's source that is shown: Nx and Ny are the offset of the centre from 0.5,
    /// Nz the shown fraction (the inverse of the zoom). A value: it never changes once built.
    /// </summary>
    public class PanelRoi
    {
        private readonly float m_nx;
        private readonly float m_ny;
        private readonly float m_nz;

        public PanelRoi(float nx, float ny, float nz)
        {
            m_nx = nx;
            m_ny = ny;
            m_nz = nz;
        }

        public float Nx { get { return m_nx; } }
        public float Ny { get { return m_ny; } }
        public float Nz { get { return m_nz; } }

        /// <summary>
        /// The whole source: centred and not zoomed.
        /// </summary>
        public static PanelRoi TotalArea()
        {
            return new PanelRoi(0.0f, 0.0f, 1.0f);
        }

        public override bool Equals(object obj)
        {
            PanelRoi other = obj as PanelRoi;
            return other != null && other.m_nx == m_nx && other.m_ny == m_ny && other.m_nz == m_nz;
        }

        public override int GetHashCode()
        {
            return m_nx.GetHashCode() ^ (m_ny.GetHashCode() << 1) ^ (m_nz.GetHashCode() << 2);
        }
    }

    public static class SavedViewsOps
    {
        /// <summary>
        /// The shown part of the source as a rectangle in 0..1 source coordinates. The height is
        /// the width scaled by the sensor to display aspect ratio; for example Nx 0.1, Ny 0, Nz 0.5
        /// with equal ratios gives left 0.35, top 0.25, width and height 0.5.
        /// </summary>
        public static System.Windows.Rect PanelRoiToRect(this PanelRoi roi, float sensorAspectRatio, float displayAspectRatio)
        {
            double width = roi.Nz;
            double height = displayAspectRatio == 0.0f ? roi.Nz : roi.Nz * sensorAspectRatio / displayAspectRatio;
            return new System.Windows.Rect(0.5 + roi.Nx - width / 2, 0.5 + roi.Ny - height / 2, width, height);
        }
    }
}
