/*
 * Menu item that, when clicked, runs the normal click handling and then shows the single
 * AveAuthenticationForm child window of the main window. On disposal it detaches UpdateEnabled_
 * from the GuiManager's OpenDataStoreChanged event.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Base.Forms;

namespace GuiClr.Player
{
    //**************************************************************************
    partial class AveAuthenticationMenuItem : ToolStripMenuItem
    //**************************************************************************
    {
        //**********************************************************************
        protected void Destruct_()
        //**********************************************************************
        {
            GuiManager.Instance.OpenDataStoreChanged -= UpdateEnabled_;
        }

        //**********************************************************************
        protected override void OnClick(EventArgs e)
        //**********************************************************************
        {
            base.OnClick(e);

            // Base click handling, including any Click subscribers, runs before the form is shown.
            SingletonMainWindowChildForm<AveAuthenticationForm>.ShowInstance();
        }

        //**********************************************************************
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool bDisposing )
        //**********************************************************************
        {
            // Destruct_ runs whatever bDisposing is, and the finally makes sure the base class
            // still releases its resources if unsubscribing throws.
            try
            {
                Destruct_();
            }
            finally
            {
                base.Dispose( bDisposing );
            }
        }
    }
}
