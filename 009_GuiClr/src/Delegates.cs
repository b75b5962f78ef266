/*
 * Declares two delegates: one whose handlers may change a point in place, one reporting a
 * command's result.
 */
using System.Drawing;

namespace GuiClr
{
   public delegate void PointHandler(ref Point point);
}

namespace GuiClr.Client
{
   internal delegate void CmdResultHandler(uint cmdId, int error);
}
