/*
 * Wraps native objects and a WinForms web browser panel in managed classes that own and release
 * them. Holder classes keep a native pointer plus its deleter, release both through
 * Module1.ReleaseOwned from either Dispose or the finalizer, and hand the pointer out through
 * GetRef to the panel, thumbnail and view classes. WebPanel builds a toolbar around a WebBrowser,
 * keeps its buttons, URL box and spinner in step with browser events, and takes zoom factors from
 * a WebPanelZoomMenu that it creates on each click. ModelViewBase2 allocates native model storage
 * in Initialize, lets subclasses such as TextTransactVC adopt it, and frees it when its reference
 * count drops to zero or it is disposed.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using GuiClr.Base.Helpers;
using GuiClr.Forms;
using Microsoft.VisualC;
using NativeHandles;

/// <summary>
/// Eight-byte slot that stores a GCHandle as a raw 64-bit integer, so a native-layout struct can
/// refer to a managed object; CopyHandle and FreeHandle create and end the handle it holds.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal unsafe struct GcHandleSlot2
{
    /// <summary>
    /// The handle converted to IntPtr and widened to long; FreeHandle sets it to 0 after freeing.
    /// </summary>
    private long m_handle;

    /// <summary>
    /// Gives pDest its own new handle to the same target rather than copying the raw value, so
    /// source and destination can each be freed once without ending the other's handle. pDest is
    /// written without being read, so whatever handle it held before is not released here.
    /// </summary>
    [SpecialName]
    public static void CopyHandle(GcHandleSlot2 *pDest, GcHandleSlot2 *pSource)
    {
        IntPtr value = new IntPtr((*(long *) pSource));
        IntPtr value2;
        GCHandle handle = (GCHandle) value;
        // GCHandle.Alloc with no type argument makes a Normal handle, which keeps the target alive
        // until the handle is freed.
        value2 = (IntPtr) GCHandle.Alloc(handle.Target);
        *(long *) pDest = value2.ToInt64();
    }

    /// <summary>
    /// Frees the handle and zeroes the slot so the stored value no longer names a freed handle;
    /// each handle made by CopyHandle needs its own call here.
    /// </summary>
    [SpecialName]
    public static void FreeHandle(GcHandleSlot2 *pSlot)
    {
        IntPtr value = new IntPtr((*(long *) pSlot));
        GCHandle handle = (GCHandle) value;
        handle.Free();
        *(long *) pSlot = 0L;
    }
}

/// <summary>
/// Same layout and handle logic as GcHandleSlot2: one GCHandle in eight bytes, duplicated on copy
/// and freed and zeroed on release.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[NativeCppClass]
internal unsafe struct GcHandleSlotCopy
{
    private long m_handle;

    /// <summary>
    /// As in GcHandleSlot2, the copy allocates a second handle to the source's target, so both
    /// slots later need their own FreeHandle.
    /// </summary>
    [SpecialName]
    public static void CopyHandle(GcHandleSlotCopy *pDest, GcHandleSlotCopy *pSource)
    {
        IntPtr value = new IntPtr((*(long *) pSource));
        IntPtr value2;
        GCHandle handle = (GCHandle) value;
        value2 = (IntPtr) GCHandle.Alloc(handle.Target);
        *(long *) pDest = value2.ToInt64();
    }

    [SpecialName]
    public static void FreeHandle(GcHandleSlotCopy *pSlot)
    {
        IntPtr value = new IntPtr((*(long *) pSlot));
        GCHandle handle = (GCHandle) value;
        handle.Free();
        *(long *) pSlot = 0L;
    }
}

namespace NativeHandles
{
    internal partial class NativePtrHolder : IDisposable
    {
        /// <summary>
        /// Raw native object owned by this holder; GetRef hands it out without giving up ownership.
        /// </summary>
        unsafe boost.NativeLongHandle *pNative;
        /// <summary>
        /// Deleter passed together with pNative to ReleaseOwned when the object is freed.
        /// </summary>
        unsafe IAutoNativePtrDeleter *m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        /// <summary>
        /// Runs only when Dispose was not called, since Dispose suppresses finalization; both paths
        /// end in Clear, so the native object is freed even if the owner never disposes.
        /// </summary>
        ~NativePtrHolder()
        {
            Dispose(false);
        }

        public unsafe boost.NativeLongHandle* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// The flag is ignored: the holder owns no managed resources, so disposing and finalizing
        /// do the same work.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace GuiClr.Panels
{
    /// <summary>
    /// Pairs a thumbnail's state, bitmap, bounds and id with a native frame kept in a
    /// NativePtrHolder, and can take over another thumbnail's image.
    /// </summary>
    internal class Thumbnail : IDisposable
    {
        ThumbnailState_t m_state;
        System.Drawing.Bitmap m_pBitmap;
        /// <summary>
        /// The holder object itself is never replaced; TakeImage moves content out of the source's
        /// holder instead of swapping holders.
        /// </summary>
        readonly NativePtrHolder m_pFrame;
        Rectangle m_bounds;
        int m_id;

        ~Thumbnail()
        {
            Dispose(false);
        }

        public ThumbnailState_t State
        {
            get
            {
                return m_state;
            }
        }

        /// <summary>
        /// Moves rather than shares: both frame pointers go to Module1.trb, then the source's frame
        /// holder is cleared and its bitmap reference set to null, so disposing pRhs later disposes
        /// neither the moved bitmap nor the frame. Bounds and Id stay as they were on this
        /// thumbnail.
        /// </summary>
        public unsafe void TakeImage(Thumbnail pRhs)
        {
            m_state = pRhs.m_state;
            Module1.trb(m_pFrame.GetRef(), pRhs.m_pFrame.GetRef());
            pRhs.m_pFrame.Clear();
            m_pBitmap = pRhs.m_pBitmap;
            pRhs.m_pBitmap = null;
        }

        public System.Drawing.Bitmap Bitmap
        {
            get
            {
                return m_pBitmap;
            }
        }

        public Rectangle Bounds
        {
            get
            {
                return m_bounds;
            }
            set
            {
                m_bounds = value;
            }
        }

        public int Id
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        /// <summary>
        /// Disposes the bitmap and nulls the field, so a second call finds nothing to dispose.
        /// </summary>
        void Destruct_()
        {
            if (m_pBitmap != null)
                m_pBitmap.Dispose();
            m_pBitmap = null;
        }

        /// <summary>
        /// On explicit disposal the frame holder is disposed in finally, so it is released even if
        /// disposing the bitmap throws; from the finalizer it is left alone because NativePtrHolder
        /// has its own finalizer.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
                try
                {
                    Destruct_();
                }
                finally
                {
                    m_pFrame.Dispose();
                }
            else
                Destruct_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace NativeHandles
{
    internal partial class WebPanelNativeHolder : IDisposable
    {
        /// <summary>
        /// Native part of a WebPanel; same ownership rules as NativePtrHolder.
        /// </summary>
        unsafe GuiClr.Panels.WebPanelNativeImpl *pNative;
        unsafe IAutoNativePtrDeleter *m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~WebPanelNativeHolder()
        {
            Dispose(false);
        }

        public unsafe GuiClr.Panels.WebPanelNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool bDisposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace GuiClr.Panels
{
    internal partial class WebPanel : GuiClr.App.ChildPanel
    {
        readonly GuiClr.Base.Controls.WebBrowser m_browser;
        readonly GuiClr.Base.Controls.Button m_backButton;
        readonly GuiClr.Base.Controls.Button m_forwardButton;
        readonly GuiClr.Base.Controls.Button m_refreshButton;
        readonly GuiClr.Base.Controls.Button m_homeButton;
        readonly GuiClr.Base.Controls.Button m_zoomButton;
        readonly TextBox m_urlTextBox;
        readonly GuiClr.Base.Controls.Spinner m_spinner;
        readonly GuiClr.Base.Controls.BitmapButton m_closeButton;
        /// <summary>
        /// Mirrors the URL box's Enabled state; the setter writes the box only when the value
        /// changes.
        /// </summary>
        bool m_bCanEditUrl;
        /// <summary>
        /// False until the first DocumentCompleted; until then zoom changes are only stored,
        /// because ApplyZoom_ is first called once a document has loaded.
        /// </summary>
        bool m_bZoomSet;
        /// <summary>
        /// Zoom factor, 1.0 for 100 percent; values below 0.1 mean automatic zoom, and the menu's
        /// Auto item sends 0.
        /// </summary>
        float m_zoomLevel;
        /// <summary>
        /// Address last assigned through Url; the Home button navigates here and stays disabled
        /// until Url is first set.
        /// </summary>
        string m_pHomeUrl;
        unsafe WebPanelClientSite *m_pClientSite;
        /// <summary>
        /// Native part of the panel, released during explicit Dispose after base disposal.
        /// </summary>
        readonly WebPanelNativeHolder m_pNativeImpl;

        /// <summary>
        /// The getter reads the browser's current address, which after navigation may differ from
        /// the home address; the setter navigates, records the value as home and enables Home.
        /// </summary>
        public string Url
        {
            get
            {
                return m_browser.Url.ToString();
            }
            set
            {
                m_browser.Navigate(value);
                m_pHomeUrl = value;
                m_homeButton.Enabled = true;
            }
        }

        public bool CanEditUrl
        {
            get
            {
                return m_bCanEditUrl;
            }
            set
            {
                if (m_bCanEditUrl != value)
                {
                    m_bCanEditUrl = value;
                    m_urlTextBox.Enabled = value;
                }
            }
        }

        public float ZoomLevel
        {
            get
            {
                return m_zoomLevel;
            }
            set
            {
                // Stores the new factor every time it changes but applies it only after the first
                // document has completed. Example: setting 1.5 before any page loads leaves the
                // page unzoomed until DocumentCompleted, when ApplyZoom_ runs once with 1.5.
                if (m_zoomLevel != value)
                {
                    m_zoomLevel = value;
                    if (m_bZoomSet)
                        ApplyZoom_();
                }
            }
        }

        /// <summary>
        /// Returns a fresh panel built by the parameterless constructor; this panel's URL, home
        /// address and zoom are not carried over.
        /// </summary>
        public override GuiClr.App.ChildPanel Clone()
        {
            return new WebPanel();
        }

        /// <summary>
        /// Selection changes the border drawn in OnPaint and the inset used by DoLayout_, so both
        /// are redone.
        /// </summary>
        protected override void OnSelectedChanged_()
        {
            DoLayout_();
            Invalidate();
        }

        /// <summary>
        /// Layout follows every resize; zoom is reapplied only in automatic mode and only once a
        /// document has loaded, so a fixed factor such as 2.0 is left alone by resizing.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout_();
            if (AutoZoom_)
            {
                if (m_bZoomSet)
                    ApplyZoom_();
            }
        }

        /// <summary>
        /// Clears to the control colour, lets the base paint, then draws a border: three nested
        /// one-pixel yellow rectangles at insets 0, 1 and 2 when selected, otherwise one
        /// ControlDark line. DrawRectangle covers width plus one pixel, hence the sizes less 1, 3
        /// and 5. DoLayout_ starts controls one pixel in, three when selected, so children sit just
        /// inside the border.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            System.Drawing.Graphics pGraphics;
            pGraphics = e.Graphics;
            if (pGraphics != null)
            {
                System.Drawing.Color color;
                color = SystemColors.Control;
                pGraphics.Clear(color);
                base.OnPaint(e);
                System.Drawing.Size size;
                size = ClientSize;
                if (Selected)
                {
                    Pen pen;
                    pen = Pens.Yellow;
                    try
                    {
                        e.Graphics.DrawRectangle(pen, 0, 0, size.Width - 1, size.Height - 1);
                        e.Graphics.DrawRectangle(pen, 1, 1, size.Width - 3, size.Height - 3);
                        e.Graphics.DrawRectangle(pen, 2, 2, size.Width - 5, size.Height - 5);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                    pGraphics.DrawRectangle(SystemPens.ControlDark, 0, 0, size.Width - 1, size.Height - 1);
            }
        }

        /// <summary>
        /// WM_MOUSEACTIVATE (0x21) arrives when a mouse click activates the window; the panel
        /// selects itself before the base handling of the message continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const uint WM_MOUSEACTIVATE = 33;
            if (m.Msg == WM_MOUSEACTIVATE)
                SelectPanel(true);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Configures the browser and toolbar, hooks every handler, adds the children and lays them
        /// out. Navigation buttons start disabled and are enabled by later events: Back and Forward
        /// by the CanGo events, Refresh by DocumentCompleted, Home by setting Url. The zoom button
        /// is hidden when EditWebLinkForm.CanZoom is false, matching DoLayout_, which then starts
        /// the URL box after Home.
        /// </summary>
        void Construct_()
        {
            m_browser.IsWebBrowserContextMenuEnabled = false;
            m_browser.AllowWebBrowserDrop = false;
            m_browser.WebBrowserShortcutsEnabled = false;
            m_browser.CanGoBackChanged += new EventHandler(OnCanGoBackChanged_);
            m_browser.CanGoForwardChanged += new EventHandler(OnCanGoForwardChanged_);
            m_browser.Navigating += new WebBrowserNavigatingEventHandler(OnNavigating_);
            m_browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(OnDocumentCompleted_);
            Size proposedSize;
            SizeF res;
            // Control.Scale halves the browser's size and location; DoLayout_ at the end sets both
            // again.
            res = new SizeF(0.5f, 0.5f);
            m_browser.Scale(res);
            m_backButton.Image = ResourceLoader.GetBitmap("WizardPrevious");
            // Navigation buttons are 22x22, the height DoLayout_ uses to centre the URL box and
            // close button; the zoom button is 30 wide.
            proposedSize = new Size(22, 22);
            m_backButton.Size = proposedSize;
            m_backButton.Alignment = ContentAlignment.MiddleCenter;
            Padding padding;
            padding = new Padding(0);
            m_backButton.Padding = padding;
            m_backButton.Enabled = false;
            m_backButton.Click += new EventHandler(OnBackButtonClick_);
            m_forwardButton.Image = ResourceLoader.GetBitmap("WizardNext");
            proposedSize = new Size(22, 22);
            m_forwardButton.Size = proposedSize;
            m_forwardButton.Alignment = ContentAlignment.MiddleCenter;
            padding = new Padding(0);
            m_forwardButton.Padding = padding;
            m_forwardButton.Enabled = false;
            m_forwardButton.Click += new EventHandler(OnForwardButtonClick_);
            m_refreshButton.Image = ResourceLoader.GetBitmap("Refresh");
            proposedSize = new Size(22, 22);
            m_refreshButton.Size = proposedSize;
            m_refreshButton.Alignment = ContentAlignment.MiddleCenter;
            padding = new Padding(0);
            m_refreshButton.Padding = padding;
            m_refreshButton.Enabled = false;
            m_refreshButton.Click += new EventHandler(OnRefreshButtonClick_);
            m_homeButton.Image = ResourceLoader.GetBitmap("Home");
            proposedSize = new Size(22, 22);
            m_homeButton.Size = proposedSize;
            m_homeButton.Alignment = ContentAlignment.MiddleCenter;
            padding = new Padding(0);
            m_homeButton.Padding = padding;
            m_homeButton.Enabled = false;
            m_homeButton.Click += new EventHandler(OnHomeButtonClick_);
            m_zoomButton.Image = ResourceLoader.GetBitmap("ZoomMenu");
            proposedSize = new Size(30, 22);
            m_zoomButton.Size = proposedSize;
            m_zoomButton.Alignment = ContentAlignment.MiddleCenter;
            padding = new Padding(0);
            m_zoomButton.Padding = padding;
            m_zoomButton.Visible = EditWebLinkForm.CanZoom;
            m_zoomButton.Click += new EventHandler(OnZoomButtonClick_);
            m_urlTextBox.KeyPress += new KeyPressEventHandler(OnUrlKeyPress_);
            m_spinner.Enabled = false;
            m_closeButton.Normal = ResourceLoader.GetBitmap("TabCloseGrey");
            m_closeButton.Hot = ResourceLoader.GetBitmap("TabCloseHot");
            m_closeButton.Pressed = ResourceLoader.GetBitmap("TabClosePressed");
            m_closeButton.Click += new EventHandler(OnCloseClicked_);
            // Dispose later releases these children one by one in the reverse of this order.
            Controls.Add(m_browser);
            Controls.Add(m_backButton);
            Controls.Add(m_forwardButton);
            Controls.Add(m_refreshButton);
            Controls.Add(m_homeButton);
            Controls.Add(m_zoomButton);
            Controls.Add(m_urlTextBox);
            Controls.Add(m_spinner);
            Controls.Add(m_closeButton);
            // Runs last because DoLayout_ positions each control from the Right, Height and Left
            // of controls already sized and added.
            DoLayout_();
        }

        /// <summary>
        /// Detaches all children from the panel; explicit Dispose then disposes each one through
        /// its field.
        /// </summary>
        void Destruct_()
        {
            Controls.Clear();
        }

        /// <summary>
        /// Lays the toolbar left to right from the top-left corner, puts Close at the top right
        /// with the spinner to its left, stretches the URL box between them and gives the browser
        /// the rest. Example: ClientSize 400x300 unselected gives a content rectangle at (1,1) of
        /// 398x298; selected it shrinks to (3,3) of 394x294, so Right is 397 and Bottom 297.
        /// </summary>
        void DoLayout_()
        {
            int lastButtonRight;
            int left;
            left = 1;
            int top;
            top = 1;
            System.Drawing.Size size;
            size = ClientSize;
            System.Drawing.Size size1;
            size1 = ClientSize;
            System.Drawing.Rectangle rectangle;
            rectangle = new Rectangle(left, top, size1.Width - 2, size.Height - 2);
            if (Selected)
                rectangle.Inflate(-2, -2);
            GuiClr.Layout.Position(m_backButton, rectangle.Left, rectangle.Top);
            GuiClr.Layout.PositionBeside(m_forwardButton, m_backButton, 0);
            GuiClr.Layout.PositionBeside(m_refreshButton, m_forwardButton, 0);
            GuiClr.Layout.PositionBeside(m_homeButton, m_refreshButton, 0);
            GuiClr.Layout.PositionBeside(m_zoomButton, m_homeButton, 0);
            // The URL box starts after the last visible button, matching the visibility Construct_
            // set on the zoom button.
            if (EditWebLinkForm.CanZoom)
                lastButtonRight = m_zoomButton.Right;
            else
                lastButtonRight = m_homeButton.Right;
            int closeOffsetY;
            // Centres the close button vertically on the toolbar row; for a button 16 pixels high
            // on the 22-pixel row the offset is (22-16)/2 = 3, with integer division rounding
            // toward zero.
            closeOffsetY = (m_backButton.Height - m_closeButton.Height) / 2;
            int closeOffsetX;
            // Places the close button so its right edge ends one pixel inside the content
            // rectangle's right edge.
            closeOffsetX = -1 - m_closeButton.Width;
            GuiClr.Layout.Position(m_closeButton, rectangle.Right + closeOffsetX, m_backButton.Top + closeOffsetY);
            GuiClr.Layout.PositionLeftOf(m_spinner, m_closeButton);
            int urlOffsetY;
            urlOffsetY = (m_backButton.Height - m_urlTextBox.Height) / 2;
            GuiClr.Layout.Position(m_urlTextBox, GuiClr.Layout.s_controlBuffer + lastButtonRight, m_backButton.Top + urlOffsetY);
            int urlWidth;
            // The URL box gets the room between its left edge and the spinner, less
            // s_controlBuffer, the same gap left after the last button.
            urlWidth = m_spinner.Left - m_urlTextBox.Left;
            GuiClr.Layout.Stretch(m_urlTextBox, urlWidth - GuiClr.Layout.s_controlBuffer);
            // The browser sits 3 pixels below the toolbar row and fills the rest. Example:
            // selected in 400x300, Back at top 3 and 22 high gives a browser top of 28, width 394
            // and height 297 - 28 = 269.
            GuiClr.Layout.Position(m_browser, rectangle.Left, m_backButton.Bottom + 3);
            GuiClr.Layout.Stretch(m_browser, rectangle.Right - rectangle.Left, rectangle.Bottom - m_browser.Top);
        }

        void OnBackButtonClick_(object sender, EventArgs e)
        {
            m_browser.GoBack();
        }

        void OnForwardButtonClick_(object sender, EventArgs e)
        {
            m_browser.GoForward();
        }

        void OnRefreshButtonClick_(object sender, EventArgs e)
        {
            m_browser.Refresh();
        }

        /// <summary>
        /// Does nothing until Url has been set once; the button is disabled before then as well.
        /// </summary>
        void OnHomeButtonClick_(object sender, EventArgs e)
        {
            if (m_pHomeUrl != null)
                m_browser.Navigate(m_pHomeUrl);
        }

        /// <summary>
        /// Builds a new menu on each click, seeded with the current factor, and shows it just below
        /// the zoom button; PointToScreen turns the button's panel coordinates into the screen
        /// coordinates that ContextMenuStrip.Show takes.
        /// </summary>
        void OnZoomButtonClick_(object sender, EventArgs e)
        {
            WebPanelZoomMenu pMenu;
            pMenu = new WebPanelZoomMenu(m_zoomLevel);
            pMenu.ZoomSelected += new FloatHandler(OnZoomSelected_);
            System.Drawing.Point point2;
            System.Drawing.Point point;
            point2 = new Point(m_zoomButton.Left, m_zoomButton.Bottom);
            point = PointToScreen(point2);
            pMenu.Show(point);
        }

        void OnCanGoBackChanged_(object sender, EventArgs e)
        {
            m_backButton.Enabled = m_browser.CanGoBack;
        }

        void OnCanGoForwardChanged_(object sender, EventArgs e)
        {
            m_forwardButton.Enabled = m_browser.CanGoForward;
        }

        /// <summary>
        /// The spinner runs from the start of a navigation until DocumentCompleted turns it off.
        /// </summary>
        void OnNavigating_(object sender, WebBrowserNavigatingEventArgs e)
        {
            m_spinner.Enabled = true;
        }

        /// <summary>
        /// The first completion applies the stored zoom and sets m_bZoomSet, after which ZoomLevel
        /// and resizes apply zoom directly. The URL box then shows the loaded address with the
        /// caret one character before its end, and Refresh is enabled only when the browser has an
        /// address.
        /// </summary>
        void OnDocumentCompleted_(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            m_spinner.Enabled = false;
            if (!m_bZoomSet)
            {
                ApplyZoom_();
                m_bZoomSet = true;
            }
            string url;
            System.Uri url1;
            url1 = m_browser.Url;
            if (url1 != null ? url1.ToString() != null : false)
            {
                url = m_browser.Url.ToString();
                m_urlTextBox.Text = url;
                m_urlTextBox.Select(url.Length - 1, 0);
                m_refreshButton.Enabled = true;
            }
            else
                m_refreshButton.Enabled = false;
            // The handler is attached after each completion, to the window of the document just
            // loaded.
            if (m_browser.Document != null ? m_browser.Document.Window != null : false)
                m_browser.Document.Window.Error += new HtmlElementErrorEventHandler(OnScriptError_);
        }

        void OnScriptError_(object sender, HtmlElementErrorEventArgs e)
        {
            // Marking the error handled keeps the browser from reporting the script error itself.
            e.Handled = true;
        }

        /// <summary>
        /// Enter arrives as '\r'; marking it handled keeps the key out of the text box, and the
        /// box's text goes to Navigate unchanged. Other keys edit the box normally.
        /// </summary>
        void OnUrlKeyPress_(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                m_browser.Navigate(m_urlTextBox.Text);
            }
        }

        void OnCloseClicked_(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Routes through the ZoomLevel setter, so its no-change check and m_bZoomSet gate apply.
        /// </summary>
        void OnZoomSelected_(float zoomLevel)
        {
            ZoomLevel = zoomLevel;
        }

        /// <summary>
        /// Treats any factor under 0.1 as automatic; the menu's Auto item sends 0, and its smallest
        /// fixed factor, 0.2, stays above the threshold.
        /// </summary>
        bool AutoZoom_
        {
            get
            {
                return m_zoomLevel < 0.1f;
            }
        }

        unsafe GuiClr.Panels.WebPanelNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        /// <summary>
        /// Explicit disposal detaches children, runs the base dispose, releases the native holder,
        /// then disposes each child in the reverse of the order Construct_ added them. Each step
        /// sits in a finally, so a throw in one still lets the rest run. The finalizer path only
        /// detaches children and calls the base.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_pNativeImpl.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_closeButton.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_spinner.Dispose();
                                }
                                finally
                                {
                                    try
                                    {
                                        m_urlTextBox.Dispose();
                                    }
                                    finally
                                    {
                                        try
                                        {
                                            m_zoomButton.Dispose();
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                m_homeButton.Dispose();
                                            }
                                            finally
                                            {
                                                try
                                                {
                                                    m_refreshButton.Dispose();
                                                }
                                                finally
                                                {
                                                    try
                                                    {
                                                        m_forwardButton.Dispose();
                                                    }
                                                    finally
                                                    {
                                                        try
                                                        {
                                                            m_backButton.Dispose();
                                                        }
                                                        finally
                                                        {
                                                            m_browser.Dispose();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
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
}

namespace GuiClr.Panels
{
    internal partial class WebPanelZoomMenu : ContextMenuStrip
    {
        /// <summary>
        /// Subscribers, combined and removed under the instance lock taken by the synchronized
        /// accessors.
        /// </summary>
        FloatHandler ZoomSelected_;

        public event FloatHandler ZoomSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ZoomSelected_ = (FloatHandler) Delegate.Combine(ZoomSelected_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ZoomSelected_ = (FloatHandler) Delegate.Remove(ZoomSelected_, value);
            }
        }

        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between check and call cannot leave a null invocation.
        /// </summary>
        [SpecialName]
        protected void raise_ZoomSelected(float value0)
        {
            FloatHandler zoomSelected_;
            zoomSelected_ = ZoomSelected_;
            if (null != zoomSelected_)
                zoomSelected_(value0);
        }

        void OnClickAuto_(object sender, EventArgs e)
        {
            // Auto sends 0, which WebPanel reads as automatic because it is below 0.1.
            raise_ZoomSelected(0);
        }

        void OnClick400_(object sender, EventArgs e)
        {
            // Items send factors rather than percents: 400 percent is 4.0 here and 35 percent is
            // 0.35 further down.
            raise_ZoomSelected(4.0f);
        }

        void OnClick200_(object sender, EventArgs e)
        {
            raise_ZoomSelected(2.0f);
        }

        void OnClick150_(object sender, EventArgs e)
        {
            raise_ZoomSelected(1.5f);
        }

        void OnClick100_(object sender, EventArgs e)
        {
            raise_ZoomSelected(1.0f);
        }

        void OnClick75_(object sender, EventArgs e)
        {
            raise_ZoomSelected(0.75f);
        }

        void OnClick50_(object sender, EventArgs e)
        {
            raise_ZoomSelected(0.5f);
        }

        void OnClick35_(object sender, EventArgs e)
        {
            raise_ZoomSelected(0.35f);
        }

        void OnClick20_(object sender, EventArgs e)
        {
            raise_ZoomSelected(0.2f);
        }
    }
}

namespace boost.io.detail
{
    /// <summary>
    /// 152-byte native-layout block of which only the first eight bytes are named; copying and
    /// freeing both work on pointers to blocks and are left to Module1 routines.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 152)]
    [NativeCppClass]
    [MiscellaneousBits(65)]
    [DebugInfoInPDB]
    [UnsafeValueType]
    internal unsafe struct BufferBlock
    {
        private long m_data;

        /// <summary>
        /// Copy and free pass the same pointers on to Module1.pjc and Module1.pix; this struct adds
        /// no checks of its own.
        /// </summary>
        [SpecialName]
        public static void CopyBuffer(BufferBlock *pDest, BufferBlock *pSource)
        {
            Module1.pjc(pDest, pSource);
        }

        [SpecialName]
        public static void FreeBuffer(BufferBlock *pBlock)
        {
            Module1.pix(pBlock);
        }
    }
}

namespace NativeHandles
{
    internal abstract partial class ModelViewBase2 : IViewControlBase, IDisposable
    {
        /// <summary>
        /// Model returned by CreateModel_ during Initialize; null before Initialize and after
        /// Dispose.
        /// </summary>
        protected unsafe boost.alw *m_pModel;
        unsafe std.NativeCallbackList *m_pCbList;
        /// <summary>
        /// Changed only through Interlocked, so increments and decrements from several threads are
        /// not lost; starts at 0.
        /// </summary>
        int m_refCount;

        /// <summary>
        /// Receives eight bytes of fresh native storage from Initialize and returns the model to
        /// keep; if it throws, Initialize frees that storage.
        /// </summary>
        protected abstract unsafe boost.alw *CreateModel_(boost.alw *p0);

        /// <summary>
        /// Called right after m_pModel is set, so overrides can already use the model.
        /// </summary>
        protected abstract void AttachCbs_();

        /// <summary>
        /// The index argument is ignored; any pointer returns the current model. IndexerName
        /// exposes the indexer to other .NET languages under the name ModelPtr.
        /// </summary>
        [IndexerName("ModelPtr")]
        public unsafe boost.alw* this[boost.alw* p0]
        {
            get
            {
                return m_pModel;
            }
        }

        public virtual int IncreaseRefCount()
        {
            return Interlocked.Increment(ref m_refCount);
        }

        /// <summary>
        /// Disposes when the count reaches zero or below. Example: after one IncreaseRefCount the
        /// count is 1, and the next DecreaseRefCount brings it to 0 and disposes. A further
        /// decrement to -1 disposes again; the null check in Dispose keeps the model from being
        /// deleted twice, though OnDetach_ runs again.
        /// </summary>
        public virtual void DecreaseRefCount()
        {
            if (Interlocked.Decrement(ref m_refCount) <= 0)
                ((IDisposable) this).Dispose();
        }

        protected virtual int Initialize_()
        {
            return 0;
        }

        protected virtual void OnDetach_()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both paths detach the callbacks and free the model storage that Initialize allocated.
        /// </summary>
        protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Detach runs before the delete, so overrides can still reach the model while
            // unhooking.
            OnDetach_();
            if (m_pModel != null)
            {
                Module1.delete(m_pModel);
                // Nulling makes a repeated Dispose skip the delete.
                m_pModel = null;
            }
        }

        /// <summary>
        /// Allocates the model storage, lets the subclass build the model in it, stores the result,
        /// then hooks callbacks and runs Initialize_, whose return value is ignored.
        /// </summary>
        public unsafe void Initialize()
        {
            boost.alw *ptr;
            ptr = (boost.alw *) Module1.@new(8ul);
            bool bOwn;
            // bOwn turns true once CreateModel_ returns; if CreateModel_ throws, it stays false
            // and the finally deletes the raw storage before the exception propagates.
            bOwn = false;
            boost.alw* ptr_1;
            try
            {
                if (ptr != null)
                {
                    ptr_1 = CreateModel_(ptr);
                    bOwn = true;
                }
                else
                {
                    // When allocation returns null no model is built, yet AttachCbs_ and
                    // Initialize_ still run with m_pModel null.
                    ptr_1 = null;
                    bOwn = true;
                }
            }
            finally
            {
                if (!bOwn)
                    Module1.delete(ptr);
            }
            m_pModel = ptr_1;
            AttachCbs_();
            Initialize_();
        }
    }
}

namespace NativeHandles
{
    internal partial class TextTransactNativeHolder : IDisposable
    {
        /// <summary>
        /// Native part of a TextTransactVC; same ownership rules as NativePtrHolder.
        /// </summary>
        unsafe GuiClr.TextTransact.TextTransactVCNativeImpl *pNative;
        unsafe IAutoNativePtrDeleter *m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~TextTransactNativeHolder()
        {
            Dispose(false);
        }

        public unsafe GuiClr.TextTransact.TextTransactVCNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(bool bDisposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

namespace GuiClr.TextTransact
{
    internal partial class TextTransactVC : ModelViewBase2
    {
        /// <summary>
        /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
        /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
        /// </summary>
        protected override unsafe boost.alw* CreateModel_(boost.alw* p0)
        {
            return p0;
        }

        protected override void AttachCbs_()
        {
        }

        /// <summary>
        /// Subscribers to Transaction, combined and removed under the instance lock.
        /// </summary>
        TransactionHandler Transaction_;

        public event TransactionHandler Transaction
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                Transaction_ = (TransactionHandler) Delegate.Combine(Transaction_, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                Transaction_ = (TransactionHandler) Delegate.Remove(Transaction_, value);
            }
        }

        /// <summary>
        /// Reads the delegate once into a local, so a concurrent remove cannot null it between the
        /// check and the call; the item pointer and flag go to handlers as they are.
        /// </summary>
        [SpecialName]
        protected unsafe void raise_Transaction(std.TransactionItem *value0, [MarshalAs(UnmanagedType.U1)] bool value1)
        {
            TransactionHandler transaction_;
            transaction_ = Transaction_;
            if (transaction_ != null)
                transaction_(value0, value1);
        }

        GuiClr.App.StreamGroupVC m_pStreamGroup;
        readonly TextTransactNativeHolder m_pNativeImplTextTransactVC;

        unsafe GuiClr.TextTransact.TextTransactVCNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImplTextTransactVC.GetRef();
            }
        }

        /// <summary>
        /// Base disposal runs first, so callbacks are detached and the model deleted before the
        /// native implementation is released, and the finally still releases it if the base throws.
        /// The finalizer path leaves the holder to its own finalizer.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    m_pNativeImplTextTransactVC.Dispose();
                }
            else
                base.Dispose(false);
        }
    }
}
