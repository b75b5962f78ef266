/*
 * Gives a ViewWindow a menu item and a toolbar button that switch its CycleViewPanels flag on and
 * off. Clicking inverts the flag on the window, and the check mark is set only from the window's
 * CycleViewPanelsChanged event. Enabled is set only from the TabsChange event, which enables the
 * control when more than one docked view panel exists. Both controls attach these handlers in the
 * constructor and detach them in Destruct_ during Dispose(true).
 */
using System;
using System.Windows.Forms;

namespace GuiClr.ViewWindow
{
    #region Menu

    /// <summary>
    /// View Layout Cycle
    ///
    /// In View Window, Cycles through available layouts
    /// </summary>
    public class CycleViewPanelsMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        /// <summary>
        /// The window reference is dereferenced at once, so a null pViewWindow throws here; neither
        /// Checked nor Enabled is set until the first matching event.
        /// </summary>
        public CycleViewPanelsMenuItem(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
            m_pViewWindow.CycleViewPanelsChanged += new VoidHandler(OnCycleViewPanelsStateChanged_);
            m_pViewWindow.TabsChange += new VoidHandler(OnTabsChange_);
            Click += new EventHandler(OnClick_);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private void Destruct_()
        {
            // Remove Event Handlers
            m_pViewWindow.CycleViewPanelsChanged -= new VoidHandler(OnCycleViewPanelsStateChanged_);
            m_pViewWindow.TabsChange -= new VoidHandler(OnTabsChange_);
        }

        /// <summary>
        /// Handler for CycleViewPanelsChanged event
        /// </summary>
        private void OnCycleViewPanelsStateChanged_()
        {
            // Reads the flag back from the window rather than from the click, so the check mark
            // matches the window after any change that raises CycleViewPanelsChanged.
            Checked = m_pViewWindow.CycleViewPanels;
        }

        /// <summary>
        /// The click event handler
        /// </summary>
        private void OnClick_(object sender, EventArgs e)
        {
            // Toggles from the window's current value, so true becomes false and false becomes
            // true; Checked is not touched here.
            bool bCheck = (false == m_pViewWindow.CycleViewPanels);
            m_pViewWindow.CycleViewPanels = bCheck;
        }

        private void OnTabsChange_()
        {
            bool bEnable; 

            ViewWindow pViewWindow = m_pViewWindow;
            // Cycling needs at least two docked panels: a count of 0 or 1 disables the control,
            // and 2 or more enables it.
            if ((null != pViewWindow) && (pViewWindow.GetDockedViewPanelList().Count > 1))
            {
                bEnable = true;
            }
            else
            {
                bEnable = false;
            }

            Enabled = bEnable;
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
                    // Unsubscribing from the window's events on the disposing path stops the
                    // window from calling back into a disposed item; the finally block still
                    // disposes the base.
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Data members

        /// ViewWindow
        ViewWindow m_pViewWindow = null;
        #endregion
    }

    // CycleViewPanelsMenuItem

    #endregion // Menu

    #region Button

    /// <summary>
    /// View Layout Cycle
    ///
    /// In View Window, Cycles through available layouts
    /// </summary>
    public class CycleViewPanelsButton : System.Windows.Forms.ToolStripButton
    {
        public CycleViewPanelsButton(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
            m_pViewWindow.CycleViewPanelsChanged += new VoidHandler(OnCycleViewPanelsStateChanged_);
            m_pViewWindow.TabsChange += new VoidHandler(OnTabsChange_);
            Click += new EventHandler(OnClick_);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private void Destruct_()
        {
            // Remove Event Handlers
            m_pViewWindow.CycleViewPanelsChanged -= new VoidHandler(OnCycleViewPanelsStateChanged_);
            m_pViewWindow.TabsChange -= new VoidHandler(OnTabsChange_);
        }

        /// <summary>
        /// Handler for CycleViewPanelsChanged event
        /// </summary>
        private void OnCycleViewPanelsStateChanged_()
        {
            Checked = m_pViewWindow.CycleViewPanels;
        }

        /// <summary>
        /// The click event handler
        /// </summary>
        private void OnClick_(object sender, EventArgs e)
        {
            bool bCheck = (false == m_pViewWindow.CycleViewPanels);
            // Same toggle as the menu item; the button's check mark changes only when the window
            // raises CycleViewPanelsChanged.
            m_pViewWindow.CycleViewPanels = bCheck;
        }

        private void OnTabsChange_()
        {
            bool bEnable;

            ViewWindow pViewWindow = m_pViewWindow;
            // The button uses the same rule, e.g. three docked panels give Enabled = true.
            if ((null != pViewWindow) && (pViewWindow.GetDockedViewPanelList().Count > 1))
            {
                bEnable = true;
            }
            else
            {
                bEnable = false;
            }

            Enabled = bEnable;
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
                    Destruct_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Data members

        /// ViewWindow
        ViewWindow m_pViewWindow = null;
        #endregion
    }

    // CycleViewPanelsButton

    public class ViewLayoutCycleButtonCommand : CycleViewPanelsButton
    {
        /// <summary>
        /// Forwards the window straight to CycleViewPanelsButton; there is no matching menu Command
        /// class in this file.
        /// </summary>
        public ViewLayoutCycleButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    #endregion // Button
}
