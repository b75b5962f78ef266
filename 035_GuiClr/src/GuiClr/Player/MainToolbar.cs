/*
 * Player toolbar for one view window. The constructor hands all building to Construct_, and if
 * that throws it disposes the partly built strip before the exception leaves the constructor.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.App;
using ViewerUi;

namespace GuiClr.Player
{    
    //**************************************************************************
    public partial class MainToolbar : ClickThroughToolStrip
    //**************************************************************************
    {
        //**********************************************************************
        public MainToolbar(GuiClr.ViewWindow.ViewWindow pViewWindow)
        //**********************************************************************
        {
            // bComplete turns true only when Construct_ finishes without throwing.
            bool bComplete    = false;
            try
            {
                Construct_(pViewWindow);
                bComplete = true;
            }
            finally
            {
                if (!bComplete)
                {
                    // Dispose(true) runs the same override as normal disposal, so a failed
                    // construction and a normal close clean up the same way.
                    Dispose(true);
                }
            }
        }

        //**********************************************************************
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool bDisposing )
        //**********************************************************************
        {
            // Nothing toolbar-specific is released here; disposal is left entirely to the base
            // strip.
            base.Dispose( bDisposing );
        }

        //**********************************************************************
        private void Destruct_()
        //**********************************************************************
        {
        }
    }
}
