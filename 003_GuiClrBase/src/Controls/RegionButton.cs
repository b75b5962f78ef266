/*
 * Draws a button shape on an existing parent control and drives it from the parent's mouse and
 * focus events, so no child window is created. The constructor subscribes to the parent's events
 * and Destruct_ removes them. The parent must call DrawBackground and then DrawForeground from its
 * own painting. Moving the pointer over the Region built from GraphicsPath makes the button hot; a
 * press while hot turns it pressed and raises MouseDown, and the following mouse up raises MouseUp
 * and Clicked. State changes invalidate the parent, and a new ToolTip is created when the button
 * turns hot with tooltip text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls
{
    public class RegionButton : IDisposable
    {
        #region Construct / Destruct

        /// <summary>
        /// The parent is required, because its events are hooked at once and a null parent would
        /// throw in Construct_.
        /// </summary>
        public RegionButton(Control pParentControl)
        {
            m_pParentControl = pParentControl;
            m_bHot = false;
            m_bDrawSymbolSmooth = true;
            m_bMousePressed = false;
            m_bEnabled = true;
            m_bVisible = true;

            Construct_();
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool bDisposing)
        {
            // Both branches run Destruct_, so the parent's handlers are detached however the
            // object is disposed.
            if (bDisposing)
            {
                Destruct_();
            }

            else
            {
                Destruct_();
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion

        #region Properties

        public GraphicsPath GraphicsPath
        {
            set
            {
                // The old path and region are passed to Module1 helpers before they are replaced;
                // the button keeps the new path and builds its hit-test region from it.
                Module1.fjf(ref m_pGraphicsPath);
                Module1.fmj(ref m_pRegion);

                m_pGraphicsPath = value;
                m_pRegion = new Region(value);
            }
        }

        public GraphicsPath Symbol
        {
            set
            {
                Module1.fjf(ref m_pSymbol);

                m_pSymbol = value;
            }
        }

        public string ToolTip
        {
            set
            {
                m_pToolTipText = value;

                // When the Module1.fmk check on the current tooltip passes, the text is applied at
                // once; otherwise it takes effect the next time SetHot_ makes the button hot.
                if (Module1.fmk(ref m_pToolTip))
                {
                    m_pToolTip.SetToolTip(m_pParentControl, m_pToolTipText);
                }
            }
        }

        public bool DrawSymbolSmooth
        {
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_bDrawSymbolSmooth = value; }
        }

        public bool Enabled
        {
            get
            {
                return m_bEnabled;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (value != m_bEnabled)
                {
                    m_bEnabled = value;

                    // A disabled button must not stay hot, so the hot state is cleared here rather
                    // than waiting for the next mouse event.
                    if (!value && m_bHot)
                    {
                        SetHot_(false);
                    }

                    Invalidate_();
                }
            }
        }

        public bool Visible
        {
            get
            {
                return m_bVisible;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (m_bVisible != value)
                {
                    m_bVisible = value;

                    // The same rule applies to hiding: the hot state is reset before the repaint.
                    if (!value && m_bHot)
                    {
                        SetHot_(false);
                    }

                    Invalidate_();
                }
            }
        }
        #endregion

        #region Event handlers

        public event EventHandler Clicked;
        public event EventHandler MouseDown;
        public event EventHandler MouseUp;

        protected void raise_Clicked(object sender, EventArgs e)
        {
            EventHandler handler = Clicked;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        protected void raise_MouseDown(object sender, EventArgs e)
        {
            EventHandler handler = MouseDown;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        protected void raise_MouseUp(object sender, EventArgs e)
        {
            EventHandler handler = MouseUp;

            if (handler != null)
            {
                handler(sender, e);
            }
        }
        #endregion

        #region Draw functions

        public void DrawBackground(Graphics pGraphics)
        {
            if (m_bVisible)
            {
                pGraphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Pressed takes priority over hot, and the hot fill also needs the parent enabled;
                // every other case draws only a grey outline.
                if (m_bMousePressed)
                {
                    pGraphics.FillPath(DrawHelper.GetControlBrush(DrawHelper.BrushType_t.backgroundPressed), m_pGraphicsPath);
                }

                else if (m_bHot && m_pParentControl.Enabled)
                {
                    pGraphics.FillPath(DrawHelper.GetControlBrush(DrawHelper.BrushType_t.backgroundHot), m_pGraphicsPath);
                }

                else
                {
                    pGraphics.DrawPath(SystemPens.GrayText, m_pGraphicsPath);
                }
            }
        }

        public void DrawForeground(Graphics pGraphics)
        {
            if (m_bVisible)
            {
                pGraphics.SmoothingMode = SmoothingMode.AntiAlias;

                // The hot outline covers the pressed state too, because a press clears m_bHot in
                // OnMouseDown_.
                if (m_bHot || m_bMousePressed)
                {
                    if (m_bEnabled && m_pParentControl.Enabled)
                    {
                        pGraphics.DrawPath(DrawHelper.GetControlPen(DrawHelper.PenType_t.outlineHot), m_pGraphicsPath);
                    }
                }

                if (Module1.fml(ref m_pSymbol))
                {
                    // Smoothing stays antialiased unless DrawSymbolSmooth was set to false.
                    if (!m_bDrawSymbolSmooth)
                    {
                        pGraphics.SmoothingMode = SmoothingMode.Default;
                    }

                    Brush brush = SystemBrushes.GrayText;

                    // The symbol is grey when either the button or its parent is disabled; a
                    // pressed button uses symbolNormal because pressing clears the hot flag.
                    if (m_pParentControl.Enabled && m_bEnabled)
                    {
                        DrawHelper.BrushType_t brushType = m_bHot ? DrawHelper.BrushType_t.symbolHot : DrawHelper.BrushType_t.symbolNormal;

                        brush = DrawHelper.GetControlBrush(brushType);
                    }

                    pGraphics.FillPath(brush, m_pSymbol);
                }
            }
        }
        #endregion

        #region Construct / Destruct

        private void Construct_()
        {
            m_pParentControl.MouseMove += OnMouseMove_;
            m_pParentControl.MouseLeave += OnMouseLeave_;
            m_pParentControl.MouseDown += OnMouseDown_;
            m_pParentControl.MouseUp += OnMouseUp_;
            m_pParentControl.LostFocus += OnLostFocus_;
        }

        private void Destruct_()
        {
            m_pParentControl.MouseMove -= OnMouseMove_;
            m_pParentControl.MouseLeave -= OnMouseLeave_;
            m_pParentControl.MouseDown -= OnMouseDown_;
            m_pParentControl.MouseUp -= OnMouseUp_;
            m_pParentControl.LostFocus -= OnLostFocus_;

            Module1.fjf(ref m_pGraphicsPath);
            Module1.fmj(ref m_pRegion);
            Module1.fjf(ref m_pSymbol);
            Module1.fjw(ref m_pToolTip);
        }
        #endregion

        #region Event handlers

        void OnMouseMove_(object sender, MouseEventArgs e)
        {
            bool mustBeHot = false;

            // The button is hot only when the Module1.flf check on the region passes and the
            // pointer lies inside it, so leaving the shape while still over the parent clears hot.
            if (Module1.flf(ref m_pRegion) && m_pRegion.IsVisible(e.Location))
            {
                mustBeHot = true;
            }

            SetHot_(mustBeHot);
        }

        void OnMouseLeave_(object sender, EventArgs e)
        {
            SetHot_(false);
        }

        void OnMouseDown_(object sender, MouseEventArgs e)
        {
            // Presses count only while hot, so clicks outside the shape or on a disabled or hidden
            // button are ignored; any mouse button qualifies.
            if (m_bHot)
            {
                // Focusing the parent lets OnLostFocus_ cancel the press if focus moves away
                // before the release.
                m_pParentControl.Focus();

                m_bMousePressed = true;

                // Clearing hot switches the drawing to the pressed style.
                SetHot_(false);

                Invalidate_();

                raise_MouseDown(this, new EventArgs());
            }
        }

        void OnMouseUp_(object sender, MouseEventArgs e)
        {
            // The release is not hit-tested, so a press released anywhere on the parent still
            // raises MouseUp and then Clicked.
            if (m_bMousePressed)
            {
                raise_MouseUp(this, new EventArgs());

                raise_Clicked(this, new EventArgs());

                m_bMousePressed = false;

                Invalidate_();
            }
        }

        void OnLostFocus_(object sender, EventArgs e)
        {
            // Cancels a press without raising MouseUp or Clicked.
            if (m_bMousePressed)
            {
                m_bMousePressed = false;

                Invalidate_();
            }
        }
        #endregion

        #region Secondary functions

        void Invalidate_()
        {
            // The parent is invalidated as a whole, and only when the Module1.fle check on
            // m_pRegion fails.
            if (!Module1.fle(ref m_pRegion))
            {
                m_pParentControl.Invalidate();
            }
        }

        void SetHot_([param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool bHot)
        {
            // A disabled or hidden button can never become hot.
            if (!m_bEnabled || !m_bVisible)
            {
                bHot = false;
            }

            // Work happens only on a real change: the parent is repainted, the tooltip is passed
            // to Module1.fjw, and when turning hot with text accepted by Module1.fij, a new
            // ToolTip bound to the parent takes its place.
            if (bHot != m_bHot)
            {
                m_bHot = bHot;

                Invalidate_();

                Module1.fjw(ref m_pToolTip);

                if (m_bHot && Module1.fij(ref m_pToolTipText))
                {
                    m_pToolTip = new ToolTip();

                    m_pToolTip.SetToolTip(m_pParentControl, m_pToolTipText);
                }
            }
        }
        #endregion

        #region Members

        private Control m_pParentControl;

        /// <summary>
        /// Hot means the pointer is over the region; pressed starts with a press while hot and ends
        /// at mouse up or on loss of focus.
        /// </summary>
        bool m_bHot;
        bool m_bMousePressed;
        bool m_bEnabled;
        bool m_bVisible;

        GraphicsPath m_pGraphicsPath = null;
        Region m_pRegion = null;
        GraphicsPath m_pSymbol = null;

        string m_pToolTipText;
        ToolTip m_pToolTip;
        bool m_bDrawSymbolSmooth;
        #endregion
    }
}
