/*
 * Hosts content in an inner panel that is kept at least a minimum size and, optionally, at most a
 * maximum size. The panel is centred when there is spare room, and scroll bars appear when the
 * client area is too small. OnSizeChanged does all the sizing: it decides which bars are needed,
 * sizes and places the bars, the corner filler and the panel, then calls the DoLayout_ hook so a
 * subclass can arrange its controls inside Panel_. The scroll handlers then move the panel
 * directly by the bar value, using the same negative-offset convention that OnSizeChanged applies.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls {
    public class TabPanel : TabControlTarget {
        #region Public Methods

        public TabPanel()
		{
            try {
                m_pParentPanel = new Panel();

                m_pVScrollBar = new VScrollBar();
                m_pVScrollBar.Visible = false;
                m_pVScrollBar.SmallChange = TabControl.kScrollBarSmallChange;
                m_pVScrollBar.Scroll += new ScrollEventHandler(OnVScroll_);

                m_pHScrollBar = new HScrollBar();
                m_pHScrollBar.Visible = false;
                m_pHScrollBar.SmallChange = TabControl.kScrollBarSmallChange;
                m_pHScrollBar.Scroll += new ScrollEventHandler(OnHScroll_);

                m_pScrollBarCorner = new Control();
                m_pScrollBarCorner.Visible = false;
                // Controls added before the panel sit above it in the z-order, so the bars and
                // corner filler are drawn over the panel rather than hidden beneath it.
                Controls.Add(m_pVScrollBar);
                Controls.Add(m_pHScrollBar);
                Controls.Add(m_pScrollBarCorner);
			    Controls.Add(m_pParentPanel);

			    m_minimumSize = new Size(TabControl.kMinimumWidth, TabControl.kMinimumHeight);
            } catch {
                // If any step fails, the partly built control is disposed before the exception is
                // rethrown.
                Dispose(true);

                throw;
            }
        }

		#endregion

        #region Protected Properties

        protected Size MinimumSize_ {
            get { return m_minimumSize; }
            set { m_minimumSize = value; }
        }

        /// <summary>
        /// Defaults to Size.Empty; OnSizeChanged applies a maximum only when both dimensions are
        /// above zero, so a zero in either dimension disables the cap entirely.
        /// </summary>
        protected Size MaximumSize_ {
            get { return m_maximumSize; }
            set { m_maximumSize = value; }
        }

        protected Panel Panel_ {
            get { return m_pParentPanel; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Called at the end of every OnSizeChanged with the panel's final size, while layout of
        /// both this control and the panel is still suspended; the base does nothing.
        /// </summary>
        protected virtual void DoLayout_(Size size) {}

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            SuspendLayout();
            m_pParentPanel.SuspendLayout();

            int totalWidth = ClientSize.Width;
            int totalHeight = ClientSize.Height;
            bool needVScrollBar = false, needHScrollBar = false;

            // A vertical bar is needed when the height falls short of the minimum, and the bar's
            // width is taken from the panel's space. The width check then uses that reduced width,
            // and a horizontal bar can in turn push the height below the minimum and add the
            // vertical bar. With minimum 400x300 and bar size 17, a client of 390x310 gets a
            // horizontal bar and height 293, then a vertical bar and width 373.
            if (totalHeight < m_minimumSize.Height) {
                totalWidth = Math.Max(totalWidth - TabControl.kScrollBarDim, 0);
                needVScrollBar = true;
            }

            if (totalWidth < m_minimumSize.Width) {
                totalHeight = Math.Max(totalHeight - TabControl.kScrollBarDim, 0);
                needHScrollBar = true;
                if (!needVScrollBar && totalHeight < m_minimumSize.Height) {
                    totalWidth = Math.Max(totalWidth - TabControl.kScrollBarDim, 0);
                    needVScrollBar = true;
                }
            }

            // The panel is never smaller than the minimum; with a maximum set it is capped, and
            // the centring below then gives a positive offset when the panel is smaller than the
            // available area.
            int newWidth = Math.Max(totalWidth, m_minimumSize.Width);
            int newHeight = Math.Max(totalHeight, m_minimumSize.Height);
            
            if (m_maximumSize.Width > 0 && m_maximumSize.Height > 0) {
                newWidth = Math.Min(newWidth, m_maximumSize.Width);
                newHeight = Math.Min(newHeight, m_maximumSize.Height);
            }

            int xPos = (totalWidth - newWidth) / 2;
            int yPos = (totalHeight - newHeight) / 2;

            if (needVScrollBar) {
                m_pVScrollBar.Minimum = 0;
                m_pVScrollBar.Maximum = newHeight;
                // LargeChange is the visible height, so the thumb reflects the visible share of
                // the panel's full height.
                m_pVScrollBar.LargeChange = totalHeight;
                m_pVScrollBar.Bounds = new Rectangle(ClientSize.Width - TabControl.kScrollBarDim, 0, TabControl.kScrollBarDim, totalHeight);

                // Keeps the scroll position from running past the panel's bottom after a resize:
                // with minimum height 300, visible height 293 and Value 20, the sum 313 exceeds
                // 300, so Value becomes 7.
                if (m_pVScrollBar.Value + totalHeight > m_minimumSize.Height) {
                    m_pVScrollBar.Value = Math.Max(m_minimumSize.Height - totalHeight, 0);
                }

                // While a bar is shown, the scroll position replaces the centring offset for that
                // axis.
                yPos = -m_pVScrollBar.Value;
            }

            if (needHScrollBar) {
                m_pHScrollBar.Minimum = 0;
                m_pHScrollBar.Maximum = newWidth;
                m_pHScrollBar.LargeChange = totalWidth;
                m_pHScrollBar.Bounds = new Rectangle(0, ClientSize.Height - TabControl.kScrollBarDim, totalWidth, TabControl.kScrollBarDim);

                if (m_pHScrollBar.Value + totalWidth > m_minimumSize.Width) {
                    m_pHScrollBar.Value = Math.Max(m_minimumSize.Width - totalWidth, 0);
                }

                xPos = -m_pHScrollBar.Value;
            }

            // Visibility is written only when it changes; a bar being hidden is reset to 0, so it
            // starts at the top or left when it reappears.
            if (needVScrollBar != m_pVScrollBar.Visible) {
				m_pVScrollBar.Visible = needVScrollBar;
				if (!needVScrollBar) {
					m_pVScrollBar.Value = 0;
				}
            }

            if (needHScrollBar != m_pHScrollBar.Visible) {
				m_pHScrollBar.Visible = needHScrollBar;
				if (!needHScrollBar) {
					m_pHScrollBar.Value = 0;
				}
            }

            // The corner filler covers the square where both bars meet and is visible only when
            // both bars are.
            if ((needHScrollBar && needVScrollBar) != m_pScrollBarCorner.Visible) {
                m_pScrollBarCorner.Visible = (needHScrollBar && needVScrollBar);
            }

			m_pScrollBarCorner.Bounds = new Rectangle(ClientSize.Width - TabControl.kScrollBarDim, ClientSize.Height - TabControl.kScrollBarDim, TabControl.kScrollBarDim, TabControl.kScrollBarDim);
            m_pParentPanel.Bounds = new Rectangle(xPos, yPos, newWidth, newHeight);

            // The subclass arranges its content while both layouts are still suspended, after the
            // panel already has its final bounds.
            DoLayout_(new Size(newWidth, newHeight));
            m_pParentPanel.ResumeLayout();
            ResumeLayout();
        }

        private void OnVScroll_(object sender, ScrollEventArgs e) {
            // The panel moves up by the bar's new position, matching the yPos set in
            // OnSizeChanged.
            m_pParentPanel.Top = -e.NewValue;
        }

        private void OnHScroll_(object sender, ScrollEventArgs e) {
            m_pParentPanel.Left = -e.NewValue;
        }

        protected override void Dispose(bool disposing)
        {
		    // Both branches pass the disposing flag through to the base unchanged.
		    if (disposing) {
                base.Dispose(true);
            } else {
                base.Dispose(false);
            }
        }

        #endregion

        #region Private Data

        /// <summary>
        /// Holds the content; subclasses reach it through Panel_, and its bounds are rewritten on
        /// every size change.
        /// </summary>
        private Panel m_pParentPanel;
        private VScrollBar m_pVScrollBar;
        private HScrollBar m_pHScrollBar;
        private Control m_pScrollBarCorner;

        private Size m_minimumSize;
        private Size m_maximumSize;

        #endregion
    }
}
