/*
 * Keeps a menu item and a toolbar button tied to the shared zoom state held by the StateManager
 * from GuiManager.Instance. Each control shows a check mark only while that state is
 * ZoomState_t.PtzPanel, and clicking either one asks the StateManager to switch to that state.
 * Both controls subscribe in their constructors to the zoom-state event and to the shared
 * UserRightsVC rights event. They detach from both in Destruct_, which Dispose calls only on the
 * disposing path. The two Show...Command classes add nothing beyond parameterless constructors
 * that forward to these bases.
 */
using GuiClr.App;
using System;

namespace GuiClr.ViewWindow
{
    #region Menu

    public partial class PtzPanelMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PtzPanelMenuItem()
        {
            // GUIGET01006: User Permissions
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            // Rights changes are routed to UpdateEnabled_; the constructor makes no initial call
            // to it, so that method first runs on the first rights event.
            m_pUserRightsVC.UserRightsChanged += new UuidHandler(OnUserRightsChanged_);

            StateManager pStateManager = GuiManager.Instance.GetStateManager();
            pStateManager.ZoomStateChanged += new ZoomStateHandler(OnZoomStateChanged_);

            // Seeds the check mark from the current zoom state, because the event subscribed above
            // only reports later changes; e.g. an item created while the state is already PtzPanel
            // starts checked.
            UpdateControl_(pStateManager.GetZoomState());

            Click += new EventHandler(OnClick_);
        }

        /// <summary>
        /// Destructors
        /// </summary>
        private void Destruct_()
        {
            // Removing with a fresh delegate works because delegates compare equal by target and
            // method; the StateManager is fetched again from GuiManager.Instance rather than kept
            // in a field.
            GuiManager.Instance.GetStateManager().ZoomStateChanged -= new ZoomStateHandler(OnZoomStateChanged_);

            // GUIGET01006: User Permissions
            m_pUserRightsVC.UserRightsChanged -= new UuidHandler(OnUserRightsChanged_);
        }

        private void UpdateControl_(ZoomState_t zoomState)
        {
            // Checked is true for exactly one value, ZoomState_t.PtzPanel; every other zoom state
            // clears it.
            Checked = (ZoomState_t.PtzPanel == zoomState)
            ? true
                : false;
        }

        /// <summary>
        /// On zoom state changed event handler
        /// </summary>
        void OnZoomStateChanged_(ZoomState_t oldZoomState, ZoomState_t newZoomState)
        {
            UpdateControl_(newZoomState);
        }

        /// <summary>
        /// On user rights changed event handler
        /// </summary>
        private void OnUserRightsChanged_(Eagle.Uuid serverUuid)
        {
            UpdateEnabled_();
        }

        /// <summary>
        /// On click event handler
        /// </summary>
        private void OnClick_(object sender, EventArgs e)
        {
            StateManager pStateManager = GuiManager.Instance.GetStateManager();
            // Only the shared zoom state is changed here; Checked is written only by
            // UpdateControl_, from the constructor and OnZoomStateChanged_.
            pStateManager.SetZoomState(ZoomState_t.PtzPanel);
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
                    // The finally block still runs base.Dispose(true) if unsubscribing throws; the
                    // finalizer path below skips Destruct_, so handlers stay attached unless
                    // Dispose(true) is called.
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

        /// GUIGET01006: User Rights
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;
        #endregion
    }

    // PtzPanelMenuItem

    #endregion //Menu

    #region Button

    public partial class PtzPanelButton : System.Windows.Forms.ToolStripButton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PtzPanelButton()
        {
            // GUIGET01006: User Permissions
            m_pUserRightsVC = GuiManager.Instance.UserRightsVC;
            m_pUserRightsVC.UserRightsChanged += new UuidHandler(OnUserRightsChanged_);

            StateManager pStateManager = GuiManager.Instance.GetStateManager();
            pStateManager.ZoomStateChanged += new ZoomStateHandler(OnZoomStateChanged_);

            // Same seeding as the menu item: the button starts checked only if the state already
            // is PtzPanel.
            UpdateControl_(pStateManager.GetZoomState());

            Click += new EventHandler(OnClick_);
        }

        /// <summary>
        /// Destructors
        /// </summary>
        private void Destruct_()
        {
            GuiManager.Instance.GetStateManager().ZoomStateChanged -= new ZoomStateHandler(OnZoomStateChanged_);

            // GUIGET01006: User Permissions
            m_pUserRightsVC.UserRightsChanged -= new UuidHandler(OnUserRightsChanged_);
        }

        private void UpdateControl_(ZoomState_t zoomState)
        {
            Checked = (ZoomState_t.PtzPanel == zoomState)
            ? true
                : false;
        }

        /// <summary>
        /// On zoom state changed event handler
        /// </summary>
        void OnZoomStateChanged_(ZoomState_t oldZoomState, ZoomState_t newZoomState)
        {
            UpdateControl_(newZoomState);
        }

        /// <summary>
        /// On user rights changed event handler
        /// </summary>
        private void OnUserRightsChanged_(Eagle.Uuid serverUuid)
        {
            UpdateEnabled_();
        }

        /// <summary>
        /// On click event handler
        /// </summary>
        private void OnClick_(object sender, EventArgs e)
        {
            StateManager pStateManager = GuiManager.Instance.GetStateManager();
            // Clicking while already in PtzPanel sets the same state again; the button never moves
            // the state away from PtzPanel itself.
            pStateManager.SetZoomState(ZoomState_t.PtzPanel);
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

        /// GUIGET01006: User Rights
        GuiClr.App.UserRightsVC m_pUserRightsVC = null;
        #endregion
    }

    // PtzPanelButton

    #endregion // Button

    #region Menu

    public class ShowPTZPanelMenuCommand : PtzPanelMenuItem
    {
        public ShowPTZPanelMenuCommand()
            : base()
        {
        }
    }

    #endregion // Menu

    #region Button

    public class ShowPTZPanelButtonCommand : PtzPanelButton
    {
        public ShowPTZPanelButtonCommand()
            : base()
        {
        }
    }

    #endregion // Button
}
