/*
 * Menu item that opens the main window's file dialog when clicked, and does nothing extra if
 * GuiManager has no main window yet.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.Player
{
    //**************************************************************************
    class OpenFileMenuItem : ToolStripMenuItem
    //**************************************************************************
    {
        //**********************************************************************
        protected void Destruct_()
        //**********************************************************************
        {
        }

        //**********************************************************************
        protected override void OnClick(EventArgs e)
        //**********************************************************************
        {
            // The dialog is modal, so base.OnClick and the item's Click subscribers run only after
            // the user has chosen a file or cancelled.
            if ( GuiManager.Instance.MainWindow != null)
            {
                GuiManager.Instance.MainWindow.RunOpenDialog();
            }

            base.OnClick(e);
        }

        //**********************************************************************
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool bDisposing )
        //**********************************************************************
        {
            // There is nothing to release beyond the base item.
            base.Dispose( bDisposing );
        }
    }
}
