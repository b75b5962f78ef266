/*
 * Shows a check mark on a menu item and a toolbar button while the ViewWindow's current docked
 * view panel streams in StreamMode_t.Live. Each control follows the window's
 * CurrentDockedViewPanelChanged event and moves its ViewModeChanged subscription from the previous
 * panel to the new one. It keeps that panel in m_pLastCurrentViewPanel so it can detach later.
 * Rights changes and panel switches both call UpdateVisible_. Destruct_, run from Dispose(true),
 * detaches from the window, the shared UserRightsVC and the last tracked panel.
 */
using CmnClient.Models;
using GuiClr.App;
using System.Windows.Forms;

namespace GuiClr.ViewWindow
{
    #region Menu

    public partial class ViewModeLiveMenuItem : ToolStripMenuItem
    {
        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewModeLiveMenuItem(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
            // Neither Checked nor visibility is set in the constructor; both wait for the first
            // panel change or rights change.
            m_pViewWindow.CurrentDockedViewPanelChanged += new ViewPanelEventHandler(OnCurrentDockedViewPanelChanged_);

            // GUIGET01006: User Permissions
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            m_pUserRightsVC.UserRightsChanged += new UuidHandler(OnUserRightsChanged_);
        }

        #endregion // Public Methods

        /// <summary>
        /// Destructor
        /// </summary>
        private void Destruct_()
        {
            m_pViewWindow.CurrentDockedViewPanelChanged -= new ViewPanelEventHandler(OnCurrentDockedViewPanelChanged_);

            // GUIGET01006: User Permissions
            m_pUserRightsVC.UserRightsChanged -= new UuidHandler(OnUserRightsChanged_);

            // The last tracked panel is detached too, otherwise it would keep invoking this item's
            // handler after disposal; null means no panel is tracked.
            if (null != m_pLastCurrentViewPanel)
            {
                m_pLastCurrentViewPanel.ViewModeChanged -= new ViewPanel.ViewModeHandler(OnViewModeChanged_);
            }
        }

        private void UpdateControl_(StreamMode_t viewMode)
        {
            // Checked is true only for Live; every other stream mode clears it.
            if (viewMode == StreamMode_t.Live)
            {
                Checked = true;
            }
            else
            {
                Checked = false;
            }
        }
      
        /// <summary>
        /// On user rights changed event handler
        /// </summary>
        private void OnUserRightsChanged_(Eagle.Uuid serverUuid)
        {
            UpdateVisible_();
        }

        private void OnViewModeChanged_(StreamMode_t oldViewMode, StreamMode_t newViewMode)
        {
            // The old mode is ignored; only the new mode decides the check mark.
            UpdateControl_(newViewMode);
        }

        private void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            ViewPanel pWasViewPanel = m_pLastCurrentViewPanel;
            // Reporting the same panel again changes nothing, so a handler is never attached twice
            // to one panel through this path.
            if (pViewPanel != pWasViewPanel)
            {
                if (null != pWasViewPanel)
                {
                    // Detaching from the previous panel first stops its later mode changes from
                    // overwriting the check mark for the new panel.
                    m_pLastCurrentViewPanel.ViewModeChanged -= new ViewPanel.ViewModeHandler(OnViewModeChanged_);
                }

                if (null != pViewPanel)
                {
                    pViewPanel.ViewModeChanged += new ViewPanel.ViewModeHandler(OnViewModeChanged_);
                    // Seeds the check mark from the new panel's current mode, since its
                    // ViewModeChanged only reports later switches; e.g. switching to a panel
                    // already in Live checks the item at once.
                    UpdateControl_(pViewPanel.ViewMode);
                }
                else
                {
                    // With no current panel there is no mode to show, so the item is unchecked.
                    Checked = false;
                }

                // The field is updated after the handler swap, so Destruct_ detaches from the
                // panel that holds the subscription.
                m_pLastCurrentViewPanel = pViewPanel;

                UpdateVisible_();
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
                    // Skipped on the finalizer path, so handlers on the window, UserRightsVC and
                    // panel stay attached unless Dispose(true) is called; the finally block still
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

        ViewWindow m_pViewWindow = null;

        // GUIGET01006: User Rights
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;
        #endregion
    }

    // ViewModeLiveMenuItem

    #endregion // Menu

    #region Button

    public partial class ViewModeLiveButton : System.Windows.Forms.ToolStripButton
    {
        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ViewModeLiveButton(ViewWindow pViewWindow)
        {
            m_pViewWindow = pViewWindow;
            m_pViewWindow.CurrentDockedViewPanelChanged += new ViewPanelEventHandler(OnCurrentDockedViewPanelChanged_);

            // GUIGET01006: User Permissions
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            m_pUserRightsVC.UserRightsChanged += new UuidHandler(OnUserRightsChanged_);
        }

        #endregion // Public Methods

        /// <summary>
        /// Destructor
        /// </summary>
        private void Destruct_()
        {
            m_pViewWindow.CurrentDockedViewPanelChanged -= new ViewPanelEventHandler(OnCurrentDockedViewPanelChanged_);

            // GUIGET01006: User Permissions
            m_pUserRightsVC.UserRightsChanged -= new UuidHandler(OnUserRightsChanged_);

            if (null != m_pLastCurrentViewPanel)
            {
                m_pLastCurrentViewPanel.ViewModeChanged -= new ViewPanel.ViewModeHandler(OnViewModeChanged_);
            }
        }

        private void UpdateControl_(StreamMode_t viewMode)
        {
            if (viewMode == StreamMode_t.Live)
            {
                Checked = true;
            }
            else
            {
                Checked = false;
            }
        }

        /// <summary>
        /// On user rights changed event handler
        /// </summary>
        private void OnUserRightsChanged_(Eagle.Uuid serverUuid)
        {
            UpdateVisible_();
        }

        private void OnViewModeChanged_(StreamMode_t oldViewMode, StreamMode_t newViewMode)
        {
            UpdateControl_(newViewMode);
        }

        private void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel)
        {
            ViewPanel pWasViewPanel = m_pLastCurrentViewPanel;
            // The button repeats the menu item's rule and ignores the same panel reported again.
            if (pViewPanel != pWasViewPanel)
            {
                if (null != pWasViewPanel)
                {
                    m_pLastCurrentViewPanel.ViewModeChanged -= new ViewPanel.ViewModeHandler(OnViewModeChanged_);
                }

                if (null != pViewPanel)
                {
                    pViewPanel.ViewModeChanged += new ViewPanel.ViewModeHandler(OnViewModeChanged_);
                    UpdateControl_(pViewPanel.ViewMode);
                }
                else
                {
                    // A null panel unchecks the button, matching the menu item.
                    Checked = false;
                }

                m_pLastCurrentViewPanel = pViewPanel;

                UpdateVisible_();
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

        /// ViewWindow Interface
        ViewWindow m_pViewWindow = null;

        // GUIGET01006: User Rights
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;
        #endregion
    }

    // ViewModeLiveButton

    public class ViewModeLiveButtonCommand : ViewModeLiveButton
    {
        /// <summary>
        /// Forwards the window to ViewModeLiveButton; only the button has a Command class here.
        /// </summary>
        public ViewModeLiveButtonCommand(ViewWindow pViewWindow)
            : base(pViewWindow)
        {
        }
    }

    #endregion // Button
}
