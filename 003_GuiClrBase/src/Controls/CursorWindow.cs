/*
 * An AlphaForm that returns true for ShowWithoutActivation, so showing it does not take activation
 * away from the window in use.
 */
using GuiClr.Base.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace GuiClr.Base.Controls
{
    internal class CursorWindow : AlphaForm
    {
        protected override bool ShowWithoutActivation
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return true;
            }
        }
    }
}
