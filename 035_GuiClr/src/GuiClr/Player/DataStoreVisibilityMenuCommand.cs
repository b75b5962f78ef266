/*
 * Search menu command that shows or hides itself as the open data store changes. Construction
 * hooks GuiManager's OpenDataStoreChanged, each notification calls the inherited UpdateVisible_,
 * and disposing with bDisposing true unhooks it so the GuiManager singleton stops referencing this
 * item. MainMenu uses it as the Tools -> Search entry.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GuiClr.App;
using GuiClr.ViewWindow;

namespace GuiClr.Player
{
    //**************************************************************************
    class DataStoreVisibilityMenuCommand : GuiClr.ViewWindow.SearchMenuCommand
    //**************************************************************************
    {
        //**********************************************************************
        public DataStoreVisibilityMenuCommand( ViewWindow.ViewWindow pViewWindow ) : base( pViewWindow )
        //**********************************************************************
        {
            // If the subscription throws, bComplete is still false. The finally then disposes this
            // item, which also attempts the matching unsubscribe, before the exception propagates.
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
            // The visibility logic belongs to the base SearchMenuCommand; this handler only
            // triggers it again.
            UpdateVisible_();
        }

        //**********************************************************************
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool bDisposing )
        //**********************************************************************
        {
            try
            {
                if (bDisposing)
                {
                    // Unregister for the open data store notification
                    GuiManager.Instance.OpenDataStoreChanged -= OnDataStoreChanged_;
                }
            }
            finally
            {
                // In a finally so the base class disposes even if removing the handler fails.
                base.Dispose( bDisposing );
            }
        }
    }
}
