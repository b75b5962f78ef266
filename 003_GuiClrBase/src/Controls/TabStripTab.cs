/*
 * One tab on the strip, mirroring the text, image and flash requests of the TabControlTarget it is
 * bound to. Mouse handling turns each click into selecting the tab, pressing its close button or
 * opening the target's context menu. It reports these through the Select, Close and ToolTip events
 * rather than acting itself. A flash request from an unchecked tab starts a half-second timer that
 * toggles Flashing for ten ticks, and checking the tab stops it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using GuiClr.Base.Helpers;

namespace GuiClr.Base.Controls {
    public class TabStripTab : ToolStripButton {
        // Left edge of a tab's icon, and of its text (after the icon).
        internal const int LEFT_MARGIN = 20;
        internal const int TEXT_MARGIN = 40;
        public TabStripTab(TabControlTarget pControl)
        {
            try {
                // All tabs share one static bold menu font.
                Font = s_pFont;

                Control = pControl;
                m_bFlashing = false;
            } catch {
                Dispose(true);

                throw;
            }
        }

        #region Properties

        public TabControlTarget Control {
            get { return m_pControl; }
            // Rebinding unsubscribes from the old target before subscribing to the new one, so a
            // tab follows one target at a time. Assigning the current target does nothing, and
            // null only detaches, leaving the last text and image in place.
            set {
                TabControlTarget pControl = m_pControl;
                if (pControl != value)
                {
                    if(pControl != null)
                    {
                        m_pControl.TextChanged -= OnTextChanged_;
                        m_pControl.ImageChanged -= OnImageChanged_;
                        m_pControl.Flash -= OnFlash_;
                    }
                    m_pControl = value;
                    if (!ReferenceEquals(m_pControl, null))
                    {
                        Text = value.Text;
                        Image = m_pControl.Image;
                        m_pControl.TextChanged += OnTextChanged_;
                        m_pControl.ImageChanged += OnImageChanged_;
                        m_pControl.Flash += OnFlash_;
                    }
                }
            }
        }
        protected override Padding DefaultPadding {
            get {
                // The right padding leaves room for the close button as well as the usual spacing
                // after the text.
                return new Padding(TabControl.kTabStripXBefore, 0, TabControl.kTabStripXAfter + TabControl.kTabTextCloseXPad, 0);
            }
        }
        protected override ToolStripItemDisplayStyle DefaultDisplayStyle {
            get { return ToolStripItemDisplayStyle.ImageAndText; }
        }

        /// <summary>
        /// With no target, or a target that can't close, this returns a zero-size rectangle at the
        /// right edge, so Contains is false for every point. Otherwise it is a 16x16 square
        /// kCloseXAfter pixels in from the right, centred vertically and one pixel lower: width
        /// 120, height 24 and a gap of 4 give (100, 5, 16, 16).
        /// </summary>
        public Rectangle CloseBounds {
            get {
                TabControlTarget pControl = m_pControl;
                if (ReferenceEquals(pControl, null) || !pControl.CanClose)
                {
                    return new Rectangle(Width, 0, 0, 0);
                }
                else
                {
                    return new Rectangle(Width + (-16 - TabControl.kCloseXAfter),
                        (Height - 16) / 2 + 1,
                        16, 16);
                }
            }
        }

        public bool CloseButtonHot {
            get { return m_bHot; }
        }

        public bool CloseButtonPressed {
            get { return m_bPressed; }
        }

        public bool Flashing {
            get { return m_bFlashing; }
        }

        #endregion

        #region Events

        public event TabStripHandler Select;

        public event TabStripHandler Close;

        public event ToolTipHandler ToolTip;

        #endregion

        #region Protected/Helper Methods

        /// <summary>
        /// Public so TabStrip's tab-list menu can use it as a Click handler; it only raises Select.
        /// </summary>
        public virtual void OnSelect(object sender, EventArgs e) {
            Select?.Invoke(this);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a left press while the close button is hot starts a close; the press is
            // recorded before the base handler runs.
            if (m_bHot && e.Button == MouseButtons.Left) {
                m_bPressed = true;
                Invalidate();
            }

            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);

            // A right click selects the tab first and then shows the target's menu. Otherwise, a
            // release after a close press raises Close, with hot recomputed from where the mouse
            // now is, and any other release raises Select.
            if (e.Button == MouseButtons.Right) {
                Select?.Invoke(this);
                Point mousePt = e.Location;
                DoContextMenu_(ref mousePt);
            } else {
                if (m_bPressed) {
                    m_bPressed = false;
                    Point mousePt = e.Location;
                    m_bHot = CloseBounds.Contains(mousePt);
                    Invalidate();

                    Close?.Invoke(this);
                } else {
                    Select?.Invoke(this);
                }
            }
        }

        protected override void OnMouseLeave(EventArgs e) {
            // Leaving cancels a pending close press, so pressing, dragging off and releasing
            // doesn't close the tab; ToolTip gets null to clear any tip. The base handler runs
            // only when neither flag was set.
            if (m_bHot || m_bPressed) {
                m_bHot = false;
                m_bPressed = false;
                Invalidate();
                ToolTip?.Invoke(null);
            } else {
                base.OnMouseLeave(e);
            }
        }

        protected override void OnCheckedChanged(EventArgs e) {
            base.OnCheckedChanged(e);

            // Checking the tab ends flashing: a running timer is disposed, or a flag left set
            // after the timer finished is cleared.
            if (Checked) {
                if (m_pFlashTimer != null) {
                    m_bFlashing = false;
                    ((IDisposable)(m_pFlashTimer))?.Dispose();
                    m_pFlashTimer = null;
                    Invalidate();
                } else if (m_bFlashing) {
                    m_bFlashing = false;
                    Invalidate();
                }
            }
        }

        #endregion

        #region Private Data

        private static Font s_pFont = new Font(SystemFonts.MenuFont, FontStyle.Bold);

        private TabControlTarget m_pControl;

        private bool m_bHot;
        private bool m_bPressed;

        private Timer m_pFlashTimer;
        /// <summary>
        /// Ticks left before the flash timer stops.
        /// </summary>
        private uint m_flashTimerCount;

        private bool m_bFlashing;

        #endregion

        #region Private Methods

        private void OnTextChanged_(object sender, EventArgs e)
        {
            TabControlTarget target = m_pControl;
            if (!ReferenceEquals(target, null))
            {
                Text = target.Text;
            }
        }

        private void OnImageChanged_(object sender, EventArgs e)
        {
            TabControlTarget target = m_pControl;
            if (!ReferenceEquals(target, null))
            {
                Image = target.Image;
            }
        }

        private void OnFlash_()
        {
            // Checked tabs never flash. A repeat request while flashing restarts the ten-tick
            // count without creating a second timer.
            if (!Checked) {
                if (m_pFlashTimer != null) {
                    m_flashTimerCount = 10;
                } else {
                    m_pFlashTimer = new Timer();
                    m_pFlashTimer.Interval = 500;
                    m_pFlashTimer.Tick += new EventHandler(OnFlashTick_);
                    m_pFlashTimer.Start();

                    m_flashTimerCount = 10;
                    m_bFlashing = true;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Each tick toggles the state. On the tenth tick the timer is disposed and Flashing is
        /// left true, so the tab stays highlighted until it is checked. At 500 ms per tick, a full
        /// run lasts about five seconds.
        /// </summary>
        private void OnFlashTick_(object sender, EventArgs e) {
            --m_flashTimerCount;

            m_bFlashing = !m_bFlashing;

            if (m_flashTimerCount == 0) {
                m_bFlashing = true;
                ((IDisposable)(m_pFlashTimer))?.Dispose();
                m_pFlashTimer = null;
            }

            Invalidate();
        }

        /// <summary>
        /// The mouse point is relative to the item, so the item's Bounds offset converts it to the
        /// parent's client coordinates before the screen conversion; without a parent, the
        /// unconverted point is used. Nothing is shown when the target has no menu.
        /// </summary>
        private void DoContextMenu_(ref Point mousePt) {
            Rectangle relRect = Bounds;
            Point newMousePt = new Point(mousePt.X + relRect.Left, mousePt.Y + relRect.Top);

            if (Parent != null) {
                newMousePt = Parent.PointToScreen(newMousePt);
            }

            ContextMenuStrip strip = Control.TabContextMenu;
            if (strip != null) {
                strip.Show(newMousePt);
            }
        }

        #endregion
    }
}
