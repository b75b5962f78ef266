/*
 * Base for objects drawn on a MapView: each keeps a rectangle in bitmap coordinates, a set of
 * interaction flags and a tree of child objects that move with it. The view feeds mouse events in
 * order: OnMouseDown records where the object was grabbed and takes capture, OnMouseMove either
 * moves the object or starts drag-and-drop, and OnMouseUp releases capture. Every move goes
 * through the BoundingRectangle setter, which clamps to the bitmap, shifts the children by the
 * same delta and raises BoundingRectangleChanged. Flashing draws on static red brushes and pens
 * shared by all instances, with the phase read from the view. Disposing an object disposes its
 * children.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using GuiClr.Base.Helpers;

namespace GuiClr.Maps
{
    internal abstract class MapObject : IDisposable
    {
        /// <summary>
        /// notFlashing applies when neither this object nor its direct parent is flashing;
        /// otherwise the view's Flash toggle picks the high or low phase.
        /// </summary>
        protected enum FlashState_t
        {
            notFlashing,
            flashHigh,
            flashLow
        }

        /// <summary>
        /// Created once by the static constructor and shared by every instance and subclass.
        /// </summary>
        protected static SolidBrush ms_pFlashingHighBrush;
        protected static Pen ms_pFlashingHighPen;
        protected static SolidBrush ms_pFlashingLowBrush;
        protected static Pen ms_pFlashingLowPen;
        protected static Pen ms_pFlashingHighBorderPen;
        protected static Color ms_flashingHighMixColour;
        protected static Pen ms_pFlashingLowBorderPen;
        protected static Color ms_flashingLowMixColour;

        /// <summary>
        /// Set once by the constructor; mouse handling, clamping and flashing all go through it
        /// without a null check.
        /// </summary>
        private MapView m_pView;
        private readonly List<MapObject> m_children;
        private MapObject m_pParent;
        /// <summary>
        /// Held in bitmap coordinates, which is why Intersects tests bitmapPt.
        /// </summary>
        private Rectangle m_boundingRectangle;
        private bool m_bDraggable;
        private bool m_bHot;
        private bool m_bCanBeHot;
        private bool m_bSelected;
        private bool m_bSelectable;
        private bool m_bCanDragAndDrop;
        private bool m_bVisible;
        private bool m_bDragging;
        private bool m_bRestrictToView;
        private bool m_bFlashing;
        /// <summary>
        /// Bitmap-space distance from the top-left corner to the grab point, so that a drag keeps
        /// the same spot of the object under the cursor.
        /// </summary>
        private Size m_dragOffset;
        /// <summary>
        /// Held in client coordinates so that the drag-and-drop threshold is measured in screen
        /// pixels.
        /// </summary>
        private Point m_mouseDownPoint;

        public abstract void Draw([In] [MarshalAs(UnmanagedType.Interface)] Graphics pGraphics);

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool Intersects(ref Point clientPt, ref Point bitmapPt)
        {
            // The default hit test ignores clientPt; overrides may use either point.
            return m_boundingRectangle.Contains(bitmapPt);
        }

        public Rectangle BoundingRectangle
        {
            get
            {
                return m_boundingRectangle;
            }
            set
            {
                // Assigning an equal rectangle raises no hook and no event.
                if (m_boundingRectangle != value)
                {
                    Size bitmapSize = m_pView.BitmapSize;
                    // Clamping is skipped while the bitmap size is still zero. With an 800x600
                    // bitmap, a 100-wide rectangle at X=750 moves to X=700 and one at X=-20 moves
                    // to 0; the Max runs after the Min, so a rectangle wider than the bitmap ends
                    // at X=0. Width and height are never changed.
                    if (m_bRestrictToView && bitmapSize.Width > 0 && bitmapSize.Height > 0)
                    {
                        value.X = Math.Min(value.X, bitmapSize.Width - (value.Width));
                        value.Y = Math.Min(value.Y, bitmapSize.Height - (value.Height));
                        value.X = Math.Max(value.X, 0);
                        value.Y = Math.Max(value.Y, 0);
                    }
                    // The old value lets the hook compute the move delta; the hook runs before the
                    // event fires.
                    System.Drawing.Rectangle oldBoundingRectangle = m_boundingRectangle;
                    m_boundingRectangle = value;
                    OnBoundingRectangleChanged_(ref oldBoundingRectangle, ref m_boundingRectangle);
                    this.BoundingRectangleChanged?.Invoke();
                }
            }
        }

        public Point Location
        {
            get
            {
                return new Point(m_boundingRectangle.Left, m_boundingRectangle.Top);
            }
            set
            {
                // Keeps the size and goes through BoundingRectangle so that clamping and the child
                // moves still apply.
                Size size = m_boundingRectangle.Size;
                Rectangle boundingRectangle = new Rectangle(value, size);
                BoundingRectangle = boundingRectangle;
            }
        }

        public int Left
        {
            get => m_boundingRectangle.Left;
            set
            {
                // Copies the whole rectangle, changes one coordinate and writes it back through
                // the setter, for the same clamping and child moves.
                Rectangle boundingRectangle = m_boundingRectangle;
                boundingRectangle.X = value;
                BoundingRectangle = boundingRectangle;
            }
        }

        public int Top
        {
            get => m_boundingRectangle.Top;
            set
            {
                Rectangle boundingRectangle = m_boundingRectangle;
                boundingRectangle.Y = value;
                BoundingRectangle = boundingRectangle;
            }
        }

        public bool Hot
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bHot;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // OnHotChanged_ runs only on a real change.
                if (m_bHot != value)
                {
                    m_bHot = value;
                    OnHotChanged_();
                }
            }
        }

        public bool CanBeHot
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bCanBeHot;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bCanBeHot = value;
            }
        }

        public bool Selected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bSelected;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // OnSelectedChanged_ runs only on a real change.
                if (m_bSelected != value)
                {
                    m_bSelected = value;
                    OnSelectedChanged_();
                }
            }
        }

        public bool Selectable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bSelectable;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bSelectable = value;
            }
        }

        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bVisible;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bVisible = value;
            }
        }

        public bool RestrictToView
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bRestrictToView;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bRestrictToView = value;
            }
        }

        public bool Flashing
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bFlashing;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Each real change is passed to the view along with the new value.
                if (value != m_bFlashing)
                {
                    m_bFlashing = value;
                    m_pView.SetFlashing(value);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool OnMouseDown([In] ref Point point)
        {
            // Computed before any flag is checked. Example: an object at (100,40) clicked at
            // (130,55) gets offset (30,15); a later move to (200,90) puts its location at
            // (170,75).
            m_dragOffset.Width = point.X - Location.X;
            m_dragOffset.Height = point.Y - Location.Y;
            if (m_bDraggable)
            {
                MapView pView = m_pView;
                // In a read-only view a draggable object is not moved, but it can still fall
                // through to drag-and-drop.
                if (!pView.ReadOnly)
                {
                    // Returning true tells the caller that this object has taken the mouse
                    // capture.
                    m_mouseDownPoint = pView.BitmapToClient(ref point);
                    m_bDragging = true;
                    m_pView.StartCapture(this);
                    return true;
                }
            }
            if (m_bCanDragAndDrop)
            {
                m_mouseDownPoint = m_pView.BitmapToClient(ref point);
                m_pView.StartCapture(this);
                return true;
            }
            return false;
        }

        public virtual void OnMouseMove([In] ref Point point)
        {
            Point clientPoint = m_pView.BitmapToClient(ref point);
            // The threshold is 5 client pixels on either axis: a press at (10,10) and a move to
            // (14,13) does not count, while (15,10) does.
            bool dragAndDrop = Math.Abs(clientPoint.X - m_mouseDownPoint.X) >= 5 || Math.Abs(clientPoint.Y - m_mouseDownPoint.Y) >= 5;
            // Moving takes priority, so an object that is being dragged never starts
            // drag-and-drop.
            if (m_bDraggable && m_bDragging)
            {
                // Location is read before the assignment, so OnDragged_ gets the old location.
                // point2 is the requested location and may differ from the clamped one that is
                // actually stored.
                Point point2 = point - m_dragOffset;
                Point location = Location;
                Rectangle boundingRectangle = new Rectangle(point2, m_boundingRectangle.Size);
                BoundingRectangle = boundingRectangle;
                OnDragged_(ref location, ref point2);
                m_pView.Invalidate();
                // Marks the view as edited after each step of the move.
                m_pView.SetEdited();
            }
            else if (m_bCanDragAndDrop && dragAndDrop)
            {
                // Capture is released right after the hook, so drag-and-drop starts at most once
                // per press.
                OnDragAndDrop_();
                m_pView.EndCapture();
            }
        }

        public virtual void OnMouseUp([In] ref Point point)
        {
            // Clears dragging and releases capture whether or not this object took capture on
            // mouse-down.
            m_bDragging = false;
            m_pView.EndCapture();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool OnMouseClick([In] ref Point point)
        {
            return false;
        }

        public virtual void OnMouseLeave()
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool OnContextMenu([In] ref Point point)
        {
            return false;
        }

        public virtual Cursor Cursor
        {
            get
            {
                // Dragging wins over hot; null is returned when neither applies.
                if (m_bDragging)
                {
                    return ResourceCache.HandGripCursor;
                }
                if (m_bHot)
                {
                    return ResourceCache.HandCursor;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy; adding to it directly skips setting the child's
        /// Parent.
        /// </summary>
        public List<MapObject> Children => m_children;

        public MapObject Parent => m_pParent;

        public event VoidHandler BoundingRectangleChanged;

        /// <summary>
        /// Does the same as the null-checked Invoke used elsewhere in the class.
        /// </summary>
        [SpecialName]
        protected void raise_BoundingRectangleChanged()
        {
            if (this.BoundingRectangleChanged != null)
            {
                this.BoundingRectangleChanged();
            }
        }

        public event VoidHandler Dragged;

        [SpecialName]
        protected void raise_Dragged()
        {
            if (this.Dragged != null)
            {
                this.Dragged();
            }
        }

        /// <summary>
        /// By default an object is draggable, can be hot, is selectable, visible and clamped to the
        /// view, and cannot be dragged and dropped.
        /// </summary>
        protected MapObject(MapView pView)
        {
            m_pView = pView;
            m_children = new List<MapObject>();
            m_bDraggable = true;
            m_bHot = false;
            m_bCanBeHot = true;
            m_bSelected = false;
            m_bSelectable = true;
            m_bCanDragAndDrop = false;
            m_bVisible = true;
            m_bDragging = false;
            m_bRestrictToView = true;
            m_bFlashing = false;
        }

        protected MapView View_ => m_pView;

        /// <summary>
        /// Only the direct parent's flag is checked, so a grandparent that is flashing does not
        /// make this object flash.
        /// </summary>
        protected MapObject.FlashState_t FlashState_
        {
            get
            {
                if (!m_bFlashing)
                {
                    MapObject mapObject = m_pParent;
                    if (mapObject == null || !mapObject.m_bFlashing)
                    {
                        return MapObject.FlashState_t.notFlashing;
                    }
                }
                MapObject.FlashState_t result;
                if (m_pView.Flash)
                {
                    result = MapObject.FlashState_t.flashHigh;
                }
                else
                {
                    result = MapObject.FlashState_t.flashLow;
                }
                return result;
            }
        }

        /// <summary>
        /// Null and duplicate children are ignored; the added child gets this object as its Parent.
        /// </summary>
        protected void AddChild_(MapObject pChild)
        {
            if (!m_children.Contains(pChild) && pChild != null)
            {
                m_children.Add(pChild);
                pChild.m_pParent = this;
            }
        }

        /// <summary>
        /// Only detaches a child whose Parent is this object; the child is not disposed.
        /// </summary>
        protected void RemoveChild_(MapObject pChild)
        {
            if (m_children.Contains(pChild) && pChild != null)
            {
                MapObject pParent = pChild.m_pParent;
                if (pParent == this)
                {
                    m_children.Remove(pChild);
                    pChild.m_pParent = null;
                }
            }
        }

        /// <summary>
        /// Disposes each child and then empties the list.
        /// </summary>
        protected void RemoveChildren_()
        {
            foreach (MapObject pChild in m_children)
            {
                if (pChild != null)
                {
                    pChild.Dispose();
                }
            }
            m_children.Clear();
        }

        /// <summary>
        /// Normalizes negative sizes: X=50 with Width=-20 becomes X=30 with Width=20. Unlike the
        /// BoundingRectangle setter it does no clamping, no change check and no hook call, so the
        /// children stay put; only the event is raised.
        /// </summary>
        protected void SetBoundingRectangle_(ref Rectangle boundingRectangle)
        {
            if (boundingRectangle.Width < 0)
            {
                boundingRectangle.X = boundingRectangle.Right;
                boundingRectangle.Width = Math.Abs(boundingRectangle.Width);
            }
            if (boundingRectangle.Height < 0)
            {
                boundingRectangle.Y = boundingRectangle.Bottom;
                boundingRectangle.Height = Math.Abs(boundingRectangle.Height);
            }
            m_boundingRectangle = boundingRectangle;
            this.BoundingRectangleChanged?.Invoke();
        }

        protected bool Draggable_
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bDraggable;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bDraggable = value;
            }
        }

        protected bool CanDragAndDrop_
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get => m_bCanDragAndDrop;
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bCanDragAndDrop = value;
            }
        }

        /// <summary>
        /// Only translation moves the children; a change of size alone leaves them in place.
        /// Example: a move from (10,10) to (25,5) gives a delta of (15,-5), so a child at (40,40)
        /// goes to (55,35). Each child's own setter clamps it and moves its children in turn.
        /// </summary>
        protected virtual void OnBoundingRectangleChanged_([In] ref Rectangle oldBounds, [In] ref Rectangle newBounds)
        {
            Size size = new Size(newBounds.X - oldBounds.X, newBounds.Y - oldBounds.Y);
            if (size.Width != 0 || size.Height != 0)
            {
                foreach (MapObject pChild in m_children)
                {
                    Point location = new Point(pChild.m_boundingRectangle.Left, pChild.m_boundingRectangle.Top);
                    Point location2 = location + size;
                    Rectangle boundingRectangle = new Rectangle(location2, pChild.m_boundingRectangle.Size);
                    pChild.BoundingRectangle = boundingRectangle;
                }
            }
        }

        /// <summary>
        /// The base raises Dragged; an override that does not call the base suppresses the event.
        /// </summary>
        protected virtual void OnDragged_([In] [MarshalAs(UnmanagedType.Struct)] ref Point oldLocation, [In] [MarshalAs(UnmanagedType.Struct)] ref Point newLocation)
        {
            if (this.Dragged != null)
            {
                this.Dragged();
            }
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

        /// <summary>
        /// Makes two tinted copies of the image, the high one mixed with the stronger red of alpha
        /// 100 and the low one with alpha 30, so that drawing can alternate between them as the
        /// phase flips.
        /// </summary>
        protected static void CreateFlashingImages_([In] Bitmap pImage, [In] [Out] ref Bitmap pImageFlashHigh, [In] [Out] ref Bitmap pImageFlashLow)
        {
            Color flashingHighMixColour = MapObject.ms_flashingHighMixColour;
            Pen pFlashingHighBorderPen = MapObject.ms_pFlashingHighBorderPen;
            pImageFlashHigh = DrawHelper.GetMixedBitmap(pImage, flashingHighMixColour);
            Color flashingLowMixColour = MapObject.ms_flashingLowMixColour;
            Pen pFlashingLowBorderPen = MapObject.ms_pFlashingLowBorderPen;
            pImageFlashLow = DrawHelper.GetMixedBitmap(pImage, flashingLowMixColour);
        }

        /// <summary>
        /// Returns a copy of the bitmap mixed with the given colour.
        /// </summary>
        protected static Bitmap CreateFlashingImage_([In] [MarshalAs(UnmanagedType.Interface)] Bitmap pBitmap, [In] [MarshalAs(UnmanagedType.Interface)] Pen pPen, [In] Color mixColour)
        {
            return DrawHelper.GetMixedBitmap(pBitmap, mixColour);
        }

        private void Construct_()
        {
        }

        /// <summary>
        /// Disposes every non-null child and empties the list.
        /// </summary>
        private void Destruct_()
        {
            foreach (MapObject pChild in m_children)
            {
                if (pChild != null)
                {
                    pChild.Dispose();
                }
            }
            m_children.Clear();
        }

        static MapObject()
        {
            // All of these are red with varying alpha; each high variant is more opaque than its
            // low variant, for example a brush alpha of 150 against 110.
            MapObject.ms_pFlashingHighBrush = new SolidBrush(Color.FromArgb(150, 255, 0, 0));
            MapObject.ms_pFlashingHighPen = new Pen(Color.FromArgb(255, 255, 0, 0), 2f);
            MapObject.ms_pFlashingLowBrush = new SolidBrush(Color.FromArgb(110, 255, 0, 0));
            MapObject.ms_pFlashingLowPen = new Pen(Color.FromArgb(180, 255, 0, 0), 2f);
            MapObject.ms_pFlashingHighBorderPen = new Pen(Color.FromArgb(170, 255, 0, 0));
            MapObject.ms_flashingHighMixColour = Color.FromArgb(100, 255, 0, 0);
            MapObject.ms_pFlashingLowBorderPen = new Pen(Color.FromArgb(100, 255, 0, 0));
            MapObject.ms_flashingLowMixColour = Color.FromArgb(30, 255, 0, 0);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Children are disposed whatever the value of the disposing flag.
            Destruct_();
        }

        ~MapObject()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed once the children have been disposed.
            GC.SuppressFinalize(this);
        }
    }
}
