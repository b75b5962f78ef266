using System.Windows;
using GuiClr.Utils;
using Rect = System.Windows.Rect;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// What 006's privacy zones setup page asks of the panel it hosts (the older WinForms panel's
    /// names, over what this panel knows): the image bounds in source pixels, from the source ROI
    /// the metadata gives (SourceRoiChanged tells when it changes), and one drag rectangle in
    /// fractions of the unrotated image, edited on a RoiOverlay over the shown image.
    /// </summary>
    public partial class ImagePanel
    {
        private RoiOverlay m_dragRectangleOverlay;
        private System.Drawing.RectangleF m_dragRectangle = new System.Drawing.RectangleF(-1, -1, -1, -1);
        private bool m_bSettingDragRectangle;

        /// <summary>
        /// The image in source pixels as shown (width and height swapped when the image is turned
        /// sideways); empty until the metadata gives a source ROI.
        /// </summary>
        public System.Drawing.Rectangle ImageBounds
        {
            get
            {
                System.Drawing.Rectangle bounds = UnrotatedImageBounds;
                return RotationOps.IsSideways(Rotation)
                    ? new System.Drawing.Rectangle(bounds.X, bounds.Y, bounds.Height, bounds.Width)
                    : bounds;
            }
        }

        /// <summary>
        /// The image in source pixels as the device sends it (the source ROI); empty until known.
        /// </summary>
        public System.Drawing.Rectangle UnrotatedImageBounds
        {
            get
            {
                if (GeometryOps.IsEmptyOrZeroArea(m_sourceRoi))
                    return System.Drawing.Rectangle.Empty;
                return new System.Drawing.Rectangle((int)m_sourceRoi.X, (int)m_sourceRoi.Y,
                                                    (int)m_sourceRoi.Width, (int)m_sourceRoi.Height);
            }
        }

        /// <summary>
        /// The drag rectangle in fractions (0..1) of the unrotated image; one of negative size, as
        /// (-1, -1, -1, -1), hides it. Setting it raises no DragRectangleChanged: that tells of
        /// the user's drags only.
        /// </summary>
        public System.Drawing.RectangleF DragRectangle
        {
            get { return m_dragRectangle; }
            set
            {
                m_dragRectangle = value;
                if (m_dragRectangleOverlay == null)
                {
                    m_dragRectangleOverlay = new RoiOverlay();
                    m_dragRectangleOverlay.RoiChanged += OnDragRectangleOverlayChanged_;
                    m_digitalPtz.Children.Add(m_dragRectangleOverlay);
                }

                bool bHidden = value.Width < 0 || value.Height < 0;
                m_dragRectangleOverlay.Visibility = bHidden ? Visibility.Collapsed : Visibility.Visible;
                if (bHidden)
                    return;

                // The overlay edits the shown (rotated) image, as the VC's ROI is turned in
                // RotateInputRoi_.
                m_bSettingDragRectangle = true;
                try
                {
                    Rect rect = new Rect(value.X, value.Y, value.Width, value.Height);
                    m_dragRectangleOverlay.ROI = GeometryOps.RotateAroundPoint(rect, RotationOps.ToDegree(Rotation));
                }
                finally
                {
                    m_bSettingDragRectangle = false;
                }
            }
        }

        /// <summary>
        /// Raised when the user moves or resizes the drag rectangle (the overlay also reports its
        /// own refreshes, which leave the rectangle as it was: those are not passed on).
        /// </summary>
        public event GuiClr.VoidHandler DragRectangleChanged;

        private void OnDragRectangleOverlayChanged_()
        {
            if (m_bSettingDragRectangle || GeometryOps.IsEmptyOrZeroArea(m_dragRectangleOverlay.ROI))
                return;

            Rect rect = GeometryOps.RotateAroundPoint(m_dragRectangleOverlay.ROI, -RotationOps.ToDegree(Rotation));
            var dragRectangle = new System.Drawing.RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
            if (dragRectangle == m_dragRectangle)
                return;

            m_dragRectangle = dragRectangle;
            DragRectangleChanged?.Invoke();
        }
    }
}
