using System.Collections.Generic;
using System.Windows.Media;
using Owl;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace GuiClr.Maps
{
    /// <summary>
    /// The members of a clickable area that MapObjectClickableArea.cs calls and does not hold: the
    /// child that draws the area's geometry (icon and label, rectangle, ellipse or polygon) and
    /// passing label, size and colour on to it.
    /// </summary>
    public partial class MapObjectClickableArea
    {
        /// <summary>
        /// A new area shows as an icon with its label.
        /// </summary>
        public MapObjectClickableArea(MapView pView)
            : base(pView)
        {
            m_lastPolygonVertices = new List<Point>();
            m_pNativeImpl = new NativeClickableArea();
            if (m_pEditingOverPen == null)
            {
                m_pEditingOverPen = new Pen(Brushes.White, 1.0);
                m_pEditingUnderPen = new Pen(Brushes.Black, 3.0);
            }
            SetType_(ClickableAreaType_t.iconAndLabel);
        }

        /// <summary>
        /// Replaces the geometry child by one of the new type. A shape made from an icon starts as a
        /// 100 x 100 square at the icon; an icon made from a shape stands at the shape's corner.
        /// </summary>
        private void SetType_(ClickableAreaType_t type)
        {
            if (type == m_type && m_pChild != null)
                return;
            Rectangle bounds = BoundingRectangle;
            if (m_pChild != null)
            {
                m_pChild.BoundingRectangleChanged -= OnChildGeometryChanged_;
                m_pChild.Dragged -= OnChildDragged_;
                RemoveChild_(m_pChild);
            }
            m_type = type;
            switch (type)
            {
                case ClickableAreaType_t.iconAndLabel:
                    if (m_pPointChild == null)
                        m_pPointChild = new MapObjectImageAndLabel(View_) { Image = m_pImage };
                    m_pChild = m_pPointChild;
                    bounds = new Rectangle(bounds.Location, new System.Drawing.Size(0, 0));
                    break;
                case ClickableAreaType_t.rectangle:
                    m_pRectangleChild = new MapObjectRectangle(View_);
                    m_pChild = m_pRectangleChild;
                    break;
                case ClickableAreaType_t.ellipse:
                    m_pRectangleChild = new MapObjectEllipse(View_);
                    m_pChild = m_pRectangleChild;
                    break;
                case ClickableAreaType_t.polygon:
                    if (m_pPolygonChild == null)
                        m_pPolygonChild = new MapObjectPolygon(View_);
                    m_pChild = m_pPolygonChild;
                    break;
                default:
                    m_pChild = null;
                    break;
            }
            if (m_pChild != null)
            {
                if (type != ClickableAreaType_t.iconAndLabel && (bounds.Width <= 0 || bounds.Height <= 0))
                    bounds = new Rectangle(bounds.X - 50, bounds.Y - 50, 100, 100);
                m_pChild.Label = m_bShowLabel ? Label : "";
                m_pChild.Size = Size;
                m_pChild.Colour = Colour;
                m_pChild.Hot = Hot;
                m_pChild.Selected = Selected;
                AddChild_(m_pChild);
                m_pChild.BoundingRectangle = bounds;
                m_pChild.BoundingRectangleChanged += OnChildGeometryChanged_;
                m_pChild.Dragged += OnChildDragged_;
                SetBoundingRectangle_(ref bounds);
            }
            OnTypeChanged_();
        }

        /// <summary>
        /// Keeps the area's bounds as last laid out, so a cancelled edit knows where it stood.
        /// </summary>
        private void UpdateGeometry_()
        {
            m_lastBoundingRectangle = BoundingRectangle;
            View_.Invalidate(false);
        }

        private bool m_bShowLabel = true;

        /// <summary>
        /// Whether the geometry child draws the label (the editor's "show label").
        /// </summary>
        public bool ShowLabel
        {
            get { return m_bShowLabel; }
            set
            {
                if (m_bShowLabel != value)
                {
                    m_bShowLabel = value;
                    UpdateLabel_();
                    View_.SetEdited();
                }
            }
        }

        private void UpdateLabel_()
        {
            if (m_pChild != null)
                m_pChild.Label = m_bShowLabel ? Label : "";
        }

        private void UpdateSize_()
        {
            if (m_pChild != null)
                m_pChild.Size = Size;
        }

        private void UpdateColour_()
        {
            if (m_pChild != null)
                m_pChild.Colour = Colour;
        }
    }
}
