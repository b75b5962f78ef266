/*
 * Supplies a menu item and a toolbar button that put the ViewWindow's current docked view panel
 * into full screen. Each control keeps only the window reference given to its constructor and, on
 * click, calls GoFullScreen on whatever panel is current at that moment. No events are subscribed,
 * so Dispose simply forwards to the base.
 */
using CmnClient.Models;
using System;
using System.Windows.Forms;

namespace GuiClr.ViewWindow
{
    #region Menu

    public class FullScreenMenuItem : ToolStripMenuItem
    {
        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public FullScreenMenuItem(ViewWindow pViewWindow)
        {
            // No handler is attached to the window here, so there is nothing to detach later.
            m_pViewWindow = pViewWindow;
        }

        #endregion // Public Methods

        /// <summary>
        /// The click event handler
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Click subscribers run before the panel is sent to full screen.
            base.OnClick(e);

            ViewWindow pViewWindow = m_pViewWindow;
            // A null window or no current docked panel makes the click a no-op beyond raising
            // Click.
            if (null != pViewWindow)
            {
                if (null != pViewWindow.CurrentDockedViewPanel)
                {
                    // CurrentDockedViewPanel is read twice; the panel used is the one current
                    // after base.OnClick has run.
                    pViewWindow.CurrentDockedViewPanel.GoFullScreen();
                }
            }
        }

        private void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            if (null != pViewPanel)
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }

        /// <summary>
        /// Handle Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The disposing branch has nothing of its own to release and only calls
            // base.Dispose(true).
            if (disposing)
            {
                try
                {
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
                    // we won't clean up GUI objects here
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #region Data members

        ViewWindow m_pViewWindow = null;
        #endregion
    }

    // FullScreenMenuItem

    #endregion // Menu

    #region Button

    public class FullScreenButton : System.Windows.Forms.ToolStripButton
    {
        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public FullScreenButton(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
        }

        #endregion // Public Methods

        /// <summary>
        /// The click event handler
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // As in the menu item, base.OnClick runs before the full-screen call.
            base.OnClick(e);

            ViewWindow pViewWindow = m_pViewWindow;
            if (null != pViewWindow)
            {
                // With no current docked panel the button does nothing further.
                if (null != pViewWindow.CurrentDockedViewPanel)
                {
                    pViewWindow.CurrentDockedViewPanel.GoFullScreen();
                }
            }
        }

        private void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            if (null != pViewPanel)
            {
                Enabled = true;
            }
            else
            {
                Enabled = false;
            }
        }

        /// <summary>
        /// Handle Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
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
                    // we won't clean up GUI objects here
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #region Data members

        ViewWindow m_pViewWindow = null;
        #endregion
    }

    // FullScreenButton

    public class ViewLayoutFullScreenButtonCommand : FullScreenButton
    {
        /// <summary>
        /// Forwards the window to FullScreenButton unchanged.
        /// </summary>
        public ViewLayoutFullScreenButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    #endregion // Button
}
