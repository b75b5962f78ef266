/*
 * Search toolbar command whose visibility follows the currently open data store. It subscribes to
 * GuiManager's OpenDataStoreChanged at construction and re-evaluates visibility with the inherited
 * UpdateVisible_ each time the notification fires. Disposing with bDisposing true removes that
 * subscription.
 */
using System.Runtime.InteropServices;
using GuiClr.App;

namespace GuiClr.Player
{
    //**************************************************************************
    class DataStoreVisibilityButtonCommand : ViewWindow.SearchButtonCommand
    //**************************************************************************
    {
        //**********************************************************************
        public DataStoreVisibilityButtonCommand( ViewWindow.ViewWindow pViewWindow ) : base( pViewWindow )
        //**********************************************************************
        {
            // bComplete stays false only if the subscription throws. The finally then disposes the
            // half-built command before the exception leaves the constructor.
            bool bComplete    = false;
            try
            {
                // Make sure we hook into the open data store notification,
                // because it can happen before or after this is constructed
                GuiManager.Instance.OpenDataStoreChanged += OnDataStoreChanged_;
                bComplete = true;
            }
            finally
            {
                if (!bComplete)
                {
                    Dispose(true);
                }
            }
        }

        //**********************************************************************
        private void OnDataStoreChanged_()
        //**********************************************************************
        {
            // Called by GuiManager on every open-data-store change; the visibility rule itself
            // lives in the base command.
            UpdateVisible_();
        }

        //**********************************************************************
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool bDisposing )
        //**********************************************************************
        {
            try
            {
                // Unhooking only on managed disposal means the GuiManager singleton stops
                // referencing this command once it is disposed.
                if (bDisposing)
                {
                    // Unregister for the open data store notification
                    GuiManager.Instance.OpenDataStoreChanged -= OnDataStoreChanged_;
                }
            }
            finally
            {
                // Runs even when unsubscribing throws, so base cleanup is never skipped.
                base.Dispose( bDisposing );
            }
        }
    }
}
