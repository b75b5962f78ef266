/*
 * Provides a menu item and a toolbar button that open an additional ViewWindow through
 * GuiManager.Instance, shown only while the UserRightsVC reports a logged-in user. Each control
 * subscribes to LoggedInChanged on construction and unsubscribes in Destruct_, which Dispose runs
 * on the disposing path only.
 */
using System;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    #region Menu

    /// <summary>
    /// Spawns another ViewWindow
    /// </summary>
    public class SpawnViewWindowMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SpawnViewWindowMenuItem()
        {
            // Visible is not set here, so the item keeps its default visibility until the first
            // LoggedInChanged event arrives.
            GuiManager.Instance.UserRightsVC.LoggedInChanged += new BoolHandler(OnLoggedInChanged_);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private void Destruct_()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= new BoolHandler(OnLoggedInChanged_);
        }

        /// <summary>
        /// Spawns another ViewWindow
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // The base call runs first, so Click subscribers are notified before the new window is
            // created.
            base.OnClick(e);

            // With no MainWindow the click does nothing beyond raising Click; the true argument is
            // passed to CreateNewViewWindow as is.
            if (null != GuiManager.Instance.MainWindow)
            {
                GuiManager.Instance.CreateNewViewWindow(true);
            }
        }

        protected void OnLoggedInChanged_(bool bLoggedIn)
        {
            // Visibility mirrors the login flag directly: false on logout hides the item, true on
            // login shows it.
            Visible = bLoggedIn;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Detaching matters because UserRightsVC is shared and would otherwise keep
                    // invoking this item's handler after disposal; the finally block still
                    // disposes the base if it throws.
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
                    // we won't clean up GUI objects here
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }       // SpawnViewWindow

    #endregion  // Menu

    #region Button
    /// <summary>
    /// Spawns another ViewWindow
    /// </summary>
    public class SpawnViewWindowButton : System.Windows.Forms.ToolStripButton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SpawnViewWindowButton()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged += new BoolHandler(OnLoggedInChanged_);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        private void Destruct_()
        {
            GuiManager.Instance.UserRightsVC.LoggedInChanged -= new BoolHandler(OnLoggedInChanged_);
        }

        /// <summary>
        /// Spawns another ViewWindow
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            if (null != GuiManager.Instance.MainWindow)
            {
                GuiManager.Instance.CreateNewViewWindow(true);
            }
        }

        protected void OnLoggedInChanged_(bool bLoggedIn)
        {
            Visible = bLoggedIn;
        }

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
    }       // SpawnViewWindow

    #endregion  // Button

    #region Button

    /// <summary>
    /// Only the button has a Command subclass in this file; it forwards straight to the base
    /// constructor.
    /// </summary>
    public class SpawnViewWindowButtonCommand : SpawnViewWindowButton
    {
        public SpawnViewWindowButtonCommand()
            : base()
        {
        }
    }

    #endregion  // Button
}
