/*
 * Toolbar button that runs the main window's open-file dialog on click, skipping it when
 * GuiManager has no main window.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GuiClr.App;

namespace GuiClr.Player
{
    //**************************************************************************
    class OpenFileToolButton : ToolStripButton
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
            // The dialog runs before base.OnClick, so Click subscribers see the button press only
            // once the modal dialog has closed.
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
            // Holds no resources of its own; disposal is left to the base button.
            base.Dispose( bDisposing );
        }
    }
}
