/*
 * Holds drawing state for the timeline and its helpers. TimelineDataGraphics tracks a visible
 * rectangle, selection, and redraw and refresh flags, and owns a native implementation, a
 * view-control reference, two buffers and a brush. TimelineSelectionGripper is a small borderless
 * form that never takes activation; it shows a left or right handle bitmap and raises Dragging
 * while pressed. TimelinePhysicalViewSorter orders TimelineRow objects by server, device and
 * sub-device. TimelineSiteViewSorter orders them by the device's index in a sites view control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Timeline
{
    public class TimelineDataGraphics : IDisposable
    {
        #region TimelineDataGraphics

        public void Resize(Rectangle visibleRect)
        {
            // Stores the rectangle only when it differs; no redraw or refresh flag is set here.
            if (m_visibleRect != visibleRect)
            {
                m_visibleRect = visibleRect;
            }
        }

        public void SetSelected(bool bSelected)
        {
            m_bSelected = bSelected;

            // Selection does not actually change our visible output.
        }

        public bool GetSelected()
        {
            return m_bSelected;
        }

        public bool RedrawRequired()
        {
            // Read-and-clear: the first call after the flag was set returns true, and later calls
            // return false until it is set again.
            bool p = m_bRedrawRequired;
            m_bRedrawRequired = false;
            return p;
        }

        public bool RefreshRequired()
        {
            // Unlike RedrawRequired, reading this does not clear the flag.
            return m_bRefreshRequired;
        }

        public Rectangle VisibleRect()
        {
            return m_visibleRect;
        }

        // Called when the view is deleted.
        private void Destruct_()
        {
        }

        private unsafe TimelineDataGraphicsNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Each release sits in the finally of the one before it. So the native implementation,
            // view-control reference, next buffer, current buffer and brush are disposed in that
            // order, even if an earlier Dispose throws. With disposing false nothing is released.
            if (disposing)
            {
                try
                {
                    m_pNativeImpl.Dispose();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_pVC).Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_nextBuffer.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_currentBuffer.Dispose();
                            }
                            finally
                            {
                                m_selectedBrush.Dispose();
                            }
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion TimelineDataGraphics

        private Rectangle m_visibleRect;
        private readonly SolidBrush m_selectedBrush;
        /// <summary>
        /// Current and next buffers; TimelineDataGraphicsBuffer.Swap can exchange their widths and
        /// native contents.
        /// </summary>
        private readonly TimelineDataGraphicsBuffer m_currentBuffer;
        private readonly TimelineDataGraphicsBuffer m_nextBuffer;
        private bool m_bWaitingOnBufferRequest;
        private bool m_bSelected;
        private bool m_bRedrawRequired;
        private bool m_bRefreshRequired;
        private readonly NativeHandles.ViewControlRef m_pVC;
        private readonly NativeHandles.NativeGraphicsHandle m_pNativeImpl;
    }

    internal class TimelineSelectionGripper : GuiClr.Base.Forms.AlphaForm
    {
        /// <summary>
        /// Window message sent when an inactive window is clicked; it is answered in WndProc.
        /// </summary>
        private const int WM_MOUSEACTIVATE = 0x21;

        public TimelineSelectionGripper(bool bLeftSide)
        {
            // Same guarded construction as the combo box: a throw from Construct_ disposes the
            // base form before propagating.
            bool constructed = false;
            try
            {
                Construct_(bLeftSide);
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        public event BoolHandler Dragging; // arg true = dragging, arg false = released

        protected void RaiseDragging(bool value)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a call through null.
            BoolHandler handler = Dragging;
            if (handler != null)
                handler(value);
        }

        public Point Position
        {
            get
            {
                // The anchor is the bottom-left corner for a left gripper and the bottom-right
                // corner for a right one. With the 16 by 16 size, a right gripper set to (100, 50)
                // gets Left 84 and Top 34, and reading it back gives (100, 50).
                return new Point(
                    (m_bLeftSide ? this.Left : this.Right),
                    this.Bottom
                    );
            }

            set
            {
                this.Left = (m_bLeftSide ? value.X : (value.X - this.Width));
                this.Top = (value.Y - this.Height);
            }
        }

        public int XMinimum
        {
            // The setter only stores the value; there is no getter.
            set
            {
                m_xMinimum = value;
            }
        }

        public int XMaximum
        {
            set
            {
                m_xMaximum = value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Point p = PointToScreen(e.Location);
            // Horizontal screen-pixel distance from the form's left edge to the cursor at the
            // moment of the press.
            m_movingOffset = p.X - this.Location.X;
            m_bMoving = true;
            RaiseDragging(true);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Raises Dragging with false on release, pairing the true raised on press.
            m_bMoving = false;
            RaiseDragging(false);
        }

        /// <summary>
        /// WM_MOUSEACTIVATE is answered with MA_NOACTIVATE (3) instead of using the default handling.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Replying MA_NOACTIVATE lets a click start a drag without taking activation from the
            // currently active window.
            if (m.Msg == WM_MOUSEACTIVATE)
                m.Result = new IntPtr(3); // MA_NOACTIVATE
            else
                base.WndProc(ref m);
        }

        protected override bool ShowWithoutActivation
        {
            get
            {
                // Together with the WndProc handling, this keeps the gripper from being activated
                // when shown.
                return true;
            }
        }

        private void Construct_(bool bLeftSide)
        {
            this.Cursor = Cursors.SizeWE;
            ShowInTaskbar = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            // Fixed size; the Position arithmetic subtracts it as Width and Height.
            Size = new Size(16, 16);

            m_bLeftSide = bLeftSide;
            m_bMoving = false;
            m_movingOffset = 0;
            m_xMinimum = 0;
            m_xMaximum = 0;

            Bitmap pBitmap;
            // The bitmap resource is chosen by side and passed to SetBitmap.
            if (bLeftSide)
            {
                pBitmap = GuiClr.Base.Helpers.ResourceLoader.GetBitmap("TimelineSelectionLeft");
            }
            else
            {
                pBitmap = GuiClr.Base.Helpers.ResourceLoader.GetBitmap("TimelineSelectionRight");
            }
            this.SetBitmap(pBitmap);
        }

        private void Destruct_()
        {}

        protected override void Dispose(bool disposing)
        {
            // Runs the empty Destruct_ and then base.Dispose with the same flag.
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private bool m_bLeftSide;
        private bool m_bMoving;
        private int m_movingOffset;
        private int m_xMinimum;
        private int m_xMaximum;
    }

    internal class TimelinePhysicalViewSorter : IComparer<TimelineRow>, IDisposable
    {
        public TimelinePhysicalViewSorter()
        {}

        public virtual unsafe int Compare(TimelineRow pLhs, TimelineRow pRhs)
        {
            // Keys in order: ServerName, device key, DeviceName, sub-device id. The first
            // difference decides the result.
            int r0 = string.Compare(pLhs.ServerName, pRhs.ServerName);
            if (r0 != 0)
                return r0;

            CmnSys.DeviceAddress* device = pLhs.Device;
            CmnSys.DeviceAddress* p = pRhs.Device;

            // When the keys differ, the result is 1 if the left key is greater and -1 otherwise,
            // so only the sign carries meaning.
            if (NativeOps.DeviceKeysDiffer(NativeOps.DeviceKey(device), NativeOps.DeviceKey(p)))
            {
                int m1 = 1;
                if (!NativeOps.DeviceKeyGreater(NativeOps.DeviceKey(device), NativeOps.DeviceKey(p)))
                    m1 = -m1;
                return m1;
            }

            int r1 = string.Compare(pLhs.DeviceName, pRhs.DeviceName);
            if (r1 != 0)
                return r1;

            if (NativeOps.SubDeviceIdsDiffer(NativeOps.SubDeviceId(device), NativeOps.SubDeviceId(p)))
            {
                int m2 = 1;
                if (!NativeOps.SubDeviceIdGreater(NativeOps.SubDeviceId(device), NativeOps.SubDeviceId(p)))
                    m2 = -m2;
                return m2;
            }

            return 0;
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal class TimelineSiteViewSorter : IComparer<TimelineRow>, IDisposable
    {
        public virtual unsafe int Compare(TimelineRow pLhs, TimelineRow pRhs)
        {
            CmnSys.DeviceAddress* device = pLhs.Device;
            CmnSys.DeviceAddress* p = pRhs.Device;

            // Rows are ranked by their device's index in the sites view control, and a negative
            // index sorts after any non-negative one. For indices 2 and 5 the result is -1; for -1
            // and 0 it is 1.
            int deviceIndex = m_pSitesVC.op_MemberSelection()->GetDeviceIndex(device);
            int pIndex = m_pSitesVC.op_MemberSelection()->GetDeviceIndex(p);
            if (deviceIndex != pIndex)
            {
                if (deviceIndex < 0)
                    return 1;
                if (pIndex < 0)
                    return -1;
                int m1 = 1;
                if (!(deviceIndex > pIndex))
                    m1 = -m1;
                return m1;
            }

            // With equal indices, sub-device ids break the tie the same way as in the physical
            // sorter.
            if (NativeOps.SubDeviceIdsDiffer(NativeOps.SubDeviceId(device), NativeOps.SubDeviceId(p)))
            {
                int m2 = 1;
                if (!NativeOps.SubDeviceIdGreater(NativeOps.SubDeviceId(device), NativeOps.SubDeviceId(p)))
                    m2 = -m2;
                return m2;
            }

            return 0;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the sites view-control reference is released, and only on explicit disposal.
            if (disposing)
            {
                ((IDisposable)m_pSitesVC).Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private readonly NativeHandles.ViewControlRef2 m_pSitesVC;
    }
}
