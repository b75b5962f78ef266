/*
 * Hosts a WinForms panel inside a WPF WindowsFormsHost, which serves as the tab content. On each
 * host resize it lays out the inner panel. Without scrollbars, the panel fills the host. With
 * scrollbars, the panel is held within the minimum and maximum sizes given to SetBounds_, centred,
 * or offset by the scroll values. Scrollbars are created lazily during layout once both stored
 * bounds are non-empty. Subclasses lay out their own controls by overriding DoLayout_(Size), which
 * receives the final panel size. A toolbar assigned to ToolbarContent gets this panel as its
 * DataContext.
 */
using System;
using System.Windows.Controls;
using System.Windows.Forms;
using Application = System.Windows.Application;
using Control = System.Windows.Forms.Control;
using Cursors = System.Windows.Input.Cursors;
using Panel = System.Windows.Forms.Panel;
using Rectangle = System.Drawing.Rectangle;
using Size = System.Drawing.Size;

namespace GuiClr.App
{
    public class TabPanelWinForms : TabPanel
    {
        /// <summary>
        /// Both base arguments are null; content and toolbar are supplied through the overridden
        /// properties.
        /// </summary>
        public TabPanelWinForms()
            : base(null, null)
        {
            m_parentPanel = new Panel();
            m_panel       = new Panel();
            // The inner panel sits inside the outer panel, so it can be moved to negative offsets
            // for scrolling while the scrollbars stay fixed in the outer panel.
            m_parentPanel.Controls.Add(m_panel);
            m_host                =  new System.Windows.Forms.Integration.WindowsFormsHost();
            m_host.Child          =  m_parentPanel;
            m_host.SizeChanged    += OnSizeChanged_;
        }

        protected override void Dispose(bool bDisposing)
        {
            // The handler is unhooked before the host is disposed, so no layout runs against a
            // disposed host.
            m_host.SizeChanged -= OnSizeChanged_;
            m_host.Dispose();
            m_host.Child = null;
            if (m_toolbar != null)
            {
                // Clearing the DataContext stops the toolbar binding to this disposed panel.
                m_toolbar.DataContext = null;
                m_toolbar = null;
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Only stores the bounds. They take effect at the next host SizeChanged, which calls
        /// DoLayout_.
        /// </summary>
        protected void SetBounds_(System.Windows.Size minimumSize, System.Windows.Size maximumSize)
        {
            m_minimumSize = minimumSize;
            m_maximumSize = maximumSize;
        }

        protected System.Windows.Forms.Panel Panel_ => m_panel;

        public override System.Windows.FrameworkElement TabContent => m_host;

        public override System.Windows.FrameworkElement ToolbarContent
        {
            get => m_toolbar;
            set
            {
                // The previous toolbar is detached from this panel before the new one takes this
                // panel as its binding source.
                if (m_toolbar != null)
                {
                    m_toolbar.DataContext = null;
                }
                m_toolbar = value;
                if (m_toolbar != null)
                {
                    m_toolbar.DataContext = this;
                }
            }
        }

        private void OnSizeChanged_(object sender, System.Windows.SizeChangedEventArgs  e)
        {
            DoLayout_();
        }

        private void DoLayout_()
        {
            // Create scrollbars once bounds are known
            if (!m_minimumSize.IsEmpty && !m_maximumSize.IsEmpty && m_vScrollBar == null)
            {
                m_vScrollBar             =  new VScrollBar();
                m_vScrollBar.Visible     =  false;
                m_vScrollBar.SmallChange =  k_scrollStepAmount;
                m_vScrollBar.Scroll      += OnVScroll_;

                m_hScrollBar             =  new HScrollBar();
                m_hScrollBar.Visible     =  false;
                m_hScrollBar.SmallChange =  k_scrollStepAmount;
                m_hScrollBar.Scroll      += OnHScroll_;

                m_scrollBarCorner         = new Control();
                m_scrollBarCorner.Visible = false;

                m_parentPanel.Controls.Add(m_vScrollBar);
                m_parentPanel.Controls.Add(m_hScrollBar);
                m_parentPanel.Controls.Add(m_scrollBarCorner);
                // The scrollbars and the corner are brought in front of the inner panel, which can
                // extend under them.
                m_vScrollBar.BringToFront();
                m_hScrollBar.BringToFront();
                m_scrollBarCorner.BringToFront();
            }

            // Paired with ResumeLayout at the end, so all bounds changes below are applied
            // together.
            m_parentPanel.SuspendLayout();

            // The WPF host size is converted through GeometryOps so it uses the same units as the
            // scaled bounds it is compared with.
            int hostWidth    = GuiClr.Utils.GeometryOps.ScaleX((int)m_host.ActualWidth);
            int hostHeight   = GuiClr.Utils.GeometryOps.ScaleY((int)m_host.ActualHeight);
            int clientWidth  = hostWidth;
            int clientHeight = hostHeight;
            int panelWidth   = clientWidth;
            int panelHeight  = clientHeight;

            if (m_vScrollBar == null && m_hScrollBar == null)
            {
                m_panel.Bounds = new Rectangle(0, 0, clientWidth, clientHeight);
            }
            else
            {
                bool bShowVScroll = false;
                bool bShowHScroll = false;
                int  minWidth     = GuiClr.Utils.GeometryOps.ScaleX((int)m_minimumSize.Width);
                int  minHeight    = GuiClr.Utils.GeometryOps.ScaleY((int)m_minimumSize.Height);
                int  maxWidth     = GuiClr.Utils.GeometryOps.ScaleX((int)m_maximumSize.Width);
                int  maxHeight    = GuiClr.Utils.GeometryOps.ScaleY((int)m_maximumSize.Height);

                // Determine which scrollbars are needed
                if (clientHeight < minHeight)
                {
                    clientWidth -= k_scrollBarWidth;
                    bShowVScroll = true;
                }
                // The horizontal bar takes height, so the vertical test is repeated. For example,
                // with a host of 800x410, a minimum of 1000x400 and a 17-pixel bar, the client
                // height drops to 393, which is below 400, so both bars show.
                if (clientWidth < minWidth)
                {
                    clientHeight -= k_scrollBarHeight;
                    bShowHScroll = true;
                    if (!bShowVScroll && clientHeight < minHeight)
                    {
                        clientWidth -= k_scrollBarWidth;
                        bShowVScroll = true;
                    }
                }

                // Clamp panel size to bounds
                panelWidth  = Math.Max(clientWidth, minWidth);
                panelHeight = Math.Max(clientHeight, minHeight);
                if (maxWidth > 0 && maxHeight > 0)
                {
                    panelWidth  = Math.Min(panelWidth, maxWidth);
                    panelHeight = Math.Min(panelHeight, maxHeight);
                }

                // Center panel by default
                int panelLeft = (clientWidth - panelWidth) / 2;
                int panelTop  = (clientHeight - panelHeight) / 2;

                if (bShowVScroll)
                {
                    m_vScrollBar.Minimum     = 0;
                    m_vScrollBar.Maximum     = panelHeight;
                    m_vScrollBar.LargeChange = clientHeight;
                    m_vScrollBar.Bounds      = new Rectangle(hostWidth - k_scrollBarWidth, 0, k_scrollBarWidth, clientHeight);
                    // Keeps the visible window inside the minimum height. For example, with
                    // minHeight 600, clientHeight 500 and Value 150, 650 > 600, so Value becomes
                    // 100.
                    if (m_vScrollBar.Value + clientHeight > minHeight)
                    {
                        m_vScrollBar.Value = Math.Max(minHeight - clientHeight, 0);
                    }
                    // The panel moves up by the scroll value, so the scrolled part lies above the
                    // visible area.
                    panelTop = -m_vScrollBar.Value;
                }

                if (bShowHScroll)
                {
                    m_hScrollBar.Minimum     = 0;
                    m_hScrollBar.Maximum     = panelWidth;
                    m_hScrollBar.LargeChange = clientWidth;
                    m_hScrollBar.Bounds      = new Rectangle(0, hostHeight - k_scrollBarHeight, clientWidth, k_scrollBarHeight);
                    if (m_hScrollBar.Value + clientWidth > minWidth)
                    {
                        m_hScrollBar.Value = Math.Max(minWidth - clientWidth, 0);
                    }
                    panelLeft = -m_hScrollBar.Value;
                }

                // Visibility changes only on a transition. A bar being hidden is reset to 0, so
                // the panel starts at the origin when the bar reappears.
                if (bShowVScroll != m_vScrollBar.Visible)
                {
                    m_vScrollBar.Visible = bShowVScroll;
                    if (!bShowVScroll)
                    {
                        m_vScrollBar.Value = 0;
                    }
                }

                if (bShowHScroll != m_hScrollBar.Visible)
                {
                    m_hScrollBar.Visible = bShowHScroll;
                    if (!bShowHScroll)
                    {
                        m_hScrollBar.Value = 0;
                    }
                }

                // The corner filler fills the square between the two bars and is visible only when
                // both are shown.
                if ((bShowHScroll & bShowVScroll) != m_scrollBarCorner.Visible)
                {
                    m_scrollBarCorner.Visible = bShowHScroll & bShowVScroll;
                }
                // The corner bounds are updated on every layout, even while hidden, so they are
                // current when it becomes visible.
                m_scrollBarCorner.Bounds = new Rectangle(hostWidth - k_scrollBarWidth, hostHeight - k_scrollBarHeight, k_scrollBarWidth, k_scrollBarHeight);

                m_panel.Bounds = new Rectangle(panelLeft, panelTop, panelWidth, panelHeight);
            }

            // Subclasses receive the clamped panel size, not the host size, and this runs in both
            // branches.
            DoLayout_(new Size(panelWidth, panelHeight));
            m_parentPanel.ResumeLayout();
        }

        protected virtual void DoLayout_(System.Drawing.Size size)
        {
        }

        /// <summary>
        /// Scrolling moves the inner panel directly, without a full layout pass.
        /// </summary>
        private void OnVScroll_(object sender, ScrollEventArgs e)
        {
            m_panel.Top = -e.NewValue;
        }

        private void OnHScroll_(object sender, ScrollEventArgs e)
        {
            m_panel.Left = -e.NewValue;
        }

        // Private members
        private readonly int  k_scrollStepAmount = Layout.ScaleX(15);
        /// <summary>
        /// Scrollbar sizes are read from system metrics once per instance.
        /// </summary>
        private readonly int  k_scrollBarWidth   = SystemInformation.VerticalScrollBarWidth;
        private readonly int  k_scrollBarHeight  = SystemInformation.HorizontalScrollBarHeight;
        private Panel         m_parentPanel;           // Windows forms panel that serves as parent for all controls
        private Panel         m_panel;                 // Windows forms panel that serves as child for scrollbars
        private VScrollBar    m_vScrollBar;            // Add option of vertical scrolling when smaller
        private HScrollBar    m_hScrollBar;            // Add option of horizontal scrolling when smaller
        private Control       m_scrollBarCorner;       // Control to make corner between the two scrollbars if both visible
        private System.Windows.Size  m_minimumSize;    // Minimum size of panel
        private System.Windows.Size  m_maximumSize;    // Maximum size of panel
        private System.Windows.Forms.Integration.WindowsFormsHost  m_host;          // Host WPF element that contains our WinForms panel
        private System.Windows.FrameworkElement                    m_toolbar;       // Toolbar content if present
    }
}
