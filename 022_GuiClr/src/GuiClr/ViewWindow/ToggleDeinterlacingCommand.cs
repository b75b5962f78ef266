/*
 * Offers a menu item and a toolbar button that toggle video deinterlacing: each click flips the
 * control's own check mark and writes the new value to SystemVC.Deinterlacing. The controls hold
 * no subscriptions, so their Dispose overrides only forward to the base.
 */
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    #region Menu

    public class DeinterlacingMenuItem : System.Windows.Forms.ToolStripMenuItem
    {
        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);

            SystemVC pSystemVC = GuiManager.Instance.SystemVC;

            // The new value comes from the control's own Checked, not from SystemVC; e.g.
            // unchecked becomes checked and Deinterlacing is set to true.
            bool bDeinterlacing = !Checked;
            Checked = bDeinterlacing;
            // Nothing here updates the other control, so the menu item and the button each keep
            // their own Checked even though both write the same SystemVC setting.
            pSystemVC.Deinterlacing = bDeinterlacing;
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
    }

    public class ToggleDeinterlacingMenuCommand : DeinterlacingMenuItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ToggleDeinterlacingMenuCommand()
        {
        }
    }

    #endregion //Menu

    #region Button

    public class DeinterlacingButton : System.Windows.Forms.ToolStripButton
    {
        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);

            SystemVC pSystemVC = GuiManager.Instance.SystemVC;

            // Same flip as the menu item: a checked button becomes unchecked and sets
            // Deinterlacing to false.
            bool bDeinterlacing = !Checked;
            Checked = bDeinterlacing;
            pSystemVC.Deinterlacing = bDeinterlacing;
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
    }

    public class ToggleDeinterlacingButtonCommand : DeinterlacingButton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ToggleDeinterlacingButtonCommand()
        {
        }
    }

    #endregion // Button
}
