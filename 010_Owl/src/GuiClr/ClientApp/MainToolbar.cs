/*
 * Builds a toolbar for a view window through Construct_, releases the base control if that throws,
 * and disposes through the base class.
 */
using System.Windows.Forms;

using GuiClr.Base.Helpers;
using GuiClr.Base.Controls;
using GuiClr.ViewWindow;

namespace GuiClr.ClientApp
{
    public partial class MainToolbar : GuiClr.Base.Controls.ToolBar
    {
        /// <summary>
        /// bMainWindow is passed on to Construct_; if Construct_ throws, bOk stays false and
        /// base.Dispose(true) runs before the exception propagates.
        /// </summary>
        public MainToolbar(GuiClr.ViewWindow.ViewWindow pViewWindow, bool bMainWindow)
        {
            bool bOk = false;

            try
            {
                Construct_(pViewWindow, bMainWindow);

                bOk = true;
            }
            finally
            {
                if (!bOk)
                {
                    base.Dispose(true);
                }
            }
        }

        private void Destruct_()
        {
        }
           
        /// <summary>
        /// Destruct_ runs only on the disposing path, and both paths end in base.Dispose with the
        /// incoming flag.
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
