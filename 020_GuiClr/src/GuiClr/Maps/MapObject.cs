using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Media;
using GuiClr.Res;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace GuiClr.Maps
{
    public delegate void MapObjectHandler(MapObject value0);

    /// <summary>
    /// Base of the objects a MapView draws (WPF). Bounds are in bitmap pixels; moving an object moves
    /// its children by the same offset. Written from what 020's map objects override and what the
    /// map view calls; the rules follow 022's GDI MapObject, the older copy of this class.
    /// </summary>
    public abstract class MapObject : IDisposable
    {
        protected static readonly Color ms_iconDefaultColor = Colors.Black;
        // The colour a flashing icon takes (the flashing pen's red).
        protected static readonly Color ms_iconFlashColor = Color.FromArgb(255, 255, 0, 0);
        protected static readonly SolidColorBrush ms_pFlashingBrush;
        protected static readonly Pen ms_pFlashingPen;

        private readonly MapView m_pView;
        private readonly List<MapObject> m_children = new List<MapObject>();
        private MapObject m_pParent;
        private Rectangle m_boundingRectangle;
        private bool m_bDraggable = true;
        private bool m_bHot;
        private bool m_bSelected;
        private bool m_bSelectable = true;
        private bool m_bCanDragAndDrop;
        private bool m_bVisible = true;
        private bool m_bDragging;
        private bool m_bRestrictToView = true;
        private bool m_bFlashing;
        private string m_label;
        private IconFontSize_t m_size = IconFontSize_t.sizeMedium;
        private Color m_colour = ms_iconDefaultColor;
        private Size m_dragOffset;
        private Point m_mouseDownPoint;

        static MapObject()
        {
            ms_pFlashingBrush = new SolidColorBrush(Color.FromArgb(150, 255, 0, 0));
            ms_pFlashingBrush.Freeze();
            ms_pFlashingPen = new Pen(new SolidColorBrush(Color.FromArgb(255, 255, 0, 0)), 2);
            ms_pFlashingPen.Freeze();
        }

        protected MapObject(MapView pView)
        {
            m_pView = pView;
        }

        public abstract void Draw(DrawingContext drawingContext);

        public virtual bool Intersects(ref Point clientPt, ref Point bitmapPt)
        {
            return m_boundingRectangle.Contains(bitmapPt);
        }

        /// <summary>
        /// Setting the same bounds does nothing. With RestrictToView the object is kept inside the
        /// bitmap (Min before Max, so an object wider than the bitmap ends up at 0).
        /// </summary>
        public Rectangle BoundingRectangle
        {
            get { return m_boundingRectangle; }
            set
            {
                if (m_boundingRectangle != value)
                {
                    Size bitmapSize = m_pView.BitmapSize;
                    if (m_bRestrictToView && bitmapSize.Width > 0 && bitmapSize.Height > 0)
                    {
                        value.X = Math.Max(Math.Min(value.X, bitmapSize.Width - value.Width), 0);
                        value.Y = Math.Max(Math.Min(value.Y, bitmapSize.Height - value.Height), 0);
                    }
                    Rectangle oldBoundingRectangle = m_boundingRectangle;
                    m_boundingRectangle = value;
                    OnBoundingRectangleChanged_(ref oldBoundingRectangle, ref m_boundingRectangle);
                    BoundingRectangleChanged?.Invoke();
                }
            }
        }

        public Point Location
        {
            get { return m_boundingRectangle.Location; }
            set { BoundingRectangle = new Rectangle(value, m_boundingRectangle.Size); }
        }

        public int Left
        {
            get { return m_boundingRectangle.Left; }
            set { BoundingRectangle = new Rectangle(value, m_boundingRectangle.Y, m_boundingRectangle.Width, m_boundingRectangle.Height); }
        }

        public int Top
        {
            get { return m_boundingRectangle.Top; }
            set { BoundingRectangle = new Rectangle(m_boundingRectangle.X, value, m_boundingRectangle.Width, m_boundingRectangle.Height); }
        }

        public bool Hot
        {
            get { return m_bHot; }
            set
            {
                if (m_bHot != value)
                {
                    m_bHot = value;
                    OnHotChanged_();
                }
            }
        }

        public bool Selected
        {
            get { return m_bSelected; }
            set
            {
                if (m_bSelected != value)
                {
                    m_bSelected = value;
                    OnSelectedChanged_();
                }
            }
        }

        public bool Selectable
        {
            get { return m_bSelectable; }
            set { m_bSelectable = value; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        public bool RestrictToView
        {
            get { return m_bRestrictToView; }
            set { m_bRestrictToView = value; }
        }

        /// <summary>
        /// The view counts flashing objects; it is told only on a real change.
        /// </summary>
        public bool Flashing
        {
            get { return m_bFlashing; }
            set
            {
                if (m_bFlashing != value)
                {
                    m_bFlashing = value;
                    m_pView.SetFlashing(value);
                }
            }
        }

        public string Label
        {
            get { return m_label; }
            set
            {
                if (m_label != value)
                {
                    m_label = value;
                    OnLabelChanged_();
                }
            }
        }

        public virtual IconFontSize_t Size
        {
            get { return m_size; }
            set
            {
                if (m_size != value)
                {
                    m_size = value;
                    OnSizeChanged_();
                }
            }
        }

        public virtual Color Colour
        {
            get { return m_colour; }
            set
            {
                if (m_colour != value)
                {
                    m_colour = value;
                    OnColourChanged_();
                }
            }
        }

        /// <summary>
        /// Records the grab offset; a draggable object in an editable view starts dragging, one that
        /// can be dragged and dropped waits for the pointer to move.
        /// </summary>
        public virtual bool OnMouseDown(ref Point point)
        {
            m_dragOffset = new Size(point.X - Location.X, point.Y - Location.Y);
            if (m_bDraggable && !m_pView.ReadOnly)
            {
                m_mouseDownPoint = m_pView.BitmapToClient(ref point);
                m_bDragging = true;
                m_pView.StartCapture(this);
                return true;
            }
            if (m_bCanDragAndDrop)
            {
                m_mouseDownPoint = m_pView.BitmapToClient(ref point);
                m_pView.StartCapture(this);
                return true;
            }
            return false;
        }

        public virtual bool OnMouseRightDown()
        {
            return false;
        }

        /// <summary>
        /// A drag keeps the grabbed spot under the pointer; drag-and-drop starts once the pointer
        /// has moved 5 client pixels from the press, and ends the capture at once.
        /// </summary>
        public virtual void OnMouseMove(ref Point point)
        {
            Point clientPoint = m_pView.BitmapToClient(ref point);
            bool dragAndDrop = Math.Abs(clientPoint.X - m_mouseDownPoint.X) >= 5 || Math.Abs(clientPoint.Y - m_mouseDownPoint.Y) >= 5;
            if (m_bDraggable && m_bDragging)
            {
                Point newLocation = point - m_dragOffset;
                Point oldLocation = Location;
                BoundingRectangle = new Rectangle(newLocation, m_boundingRectangle.Size);
                OnDragged_(ref oldLocation, ref newLocation);
                m_pView.Invalidate(false);
                m_pView.SetEdited();
            }
            else if (m_bCanDragAndDrop && dragAndDrop)
            {
                OnDragAndDrop_();
                m_pView.EndCapture();
            }
        }

        public virtual void OnMouseUp(ref Point point)
        {
            m_bDragging = false;
            m_pView.EndCapture();
        }

        public virtual bool OnMouseClick(ref Point point)
        {
            return false;
        }

        public virtual void OnMouseLeave()
        {
        }

        public virtual void OnMouseOver(ref Point point, bool bIsOver)
        {
        }

        public virtual bool OnContextMenu(ref Point point)
        {
            return false;
        }

        public virtual bool OnKeyPress(ref Key key)
        {
            return false;
        }

        /// <summary>
        /// Dragging wins over hot; null leaves the choice to the view.
        /// </summary>
        public virtual Cursor Cursor
        {
            get
            {
                if (m_bDragging)
                    return ResourceCache.GetCursor(GuiClr.Res.Cursors.HandGrip);
                if (m_bHot)
                    return ResourceCache.GetCursor(GuiClr.Res.Cursors.Hand);
                return null;
            }
            set { }
        }

        public List<MapObject> Children => m_children;

        public MapObject Parent => m_pParent;

        public event VoidHandler BoundingRectangleChanged;

        public event VoidHandler Dragged;

        protected MapView View_ => m_pView;

        protected bool Draggable_
        {
            get { return m_bDraggable; }
            set { m_bDraggable = value; }
        }

        protected bool CanDragAndDrop_
        {
            get { return m_bCanDragAndDrop; }
            set { m_bCanDragAndDrop = value; }
        }

        /// <summary>
        /// Null and duplicate children are ignored.
        /// </summary>
        protected void AddChild_(MapObject pChild)
        {
            if (pChild != null && !m_children.Contains(pChild))
            {
                m_children.Add(pChild);
                pChild.m_pParent = this;
            }
        }

        protected void RemoveChild_(MapObject pChild)
        {
            if (pChild != null && pChild.m_pParent == this && m_children.Remove(pChild))
                pChild.m_pParent = null;
        }

        /// <summary>
        /// Disposes the children, so they must not be used afterwards.
        /// </summary>
        protected void RemoveChildren_()
        {
            foreach (MapObject pChild in m_children)
                pChild?.Dispose();
            m_children.Clear();
        }

        /// <summary>
        /// Sets the bounds without clamping or moving children; a negative size is flipped.
        /// </summary>
        protected void SetBoundingRectangle_(ref Rectangle boundingRectangle)
        {
            if (boundingRectangle.Width < 0)
            {
                boundingRectangle.X = boundingRectangle.Right;
                boundingRectangle.Width = -boundingRectangle.Width;
            }
            if (boundingRectangle.Height < 0)
            {
                boundingRectangle.Y = boundingRectangle.Bottom;
                boundingRectangle.Height = -boundingRectangle.Height;
            }
            m_boundingRectangle = boundingRectangle;
            BoundingRectangleChanged?.Invoke();
        }

        /// <summary>
        /// Label size in points for the icon size: 10 small, 12 medium, 14 large.
        /// </summary>
        protected double GetFontSize_()
        {
            switch (m_size)
            {
                case IconFontSize_t.sizeSmall:
                    return 10.0;
                case IconFontSize_t.sizeLarge:
                    return 14.0;
                default:
                    return 12.0;
            }
        }

        /// <summary>
        /// Only a move (not a resize) moves the children, each through its own setter.
        /// </summary>
        protected virtual void OnBoundingRectangleChanged_(ref Rectangle oldBounds, ref Rectangle newBounds)
        {
            Size offset = new Size(newBounds.X - oldBounds.X, newBounds.Y - oldBounds.Y);
            if (offset.Width != 0 || offset.Height != 0)
            {
                foreach (MapObject pChild in m_children)
                    pChild.BoundingRectangle = new Rectangle(pChild.m_boundingRectangle.Location + offset, pChild.m_boundingRectangle.Size);
            }
        }

        protected virtual void OnDragged_(ref Point oldLocation, ref Point newLocation)
        {
            Dragged?.Invoke();
        }

        protected virtual void OnDragAndDrop_()
        {
        }

        protected virtual void OnHotChanged_()
        {
        }

        protected virtual void OnSelectedChanged_()
        {
        }

        protected virtual void OnLabelChanged_()
        {
        }

        protected virtual void OnSizeChanged_()
        {
        }

        protected virtual void OnColourChanged_()
        {
        }

        /// <summary>
        /// Disposes the whole child tree.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            RemoveChildren_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
