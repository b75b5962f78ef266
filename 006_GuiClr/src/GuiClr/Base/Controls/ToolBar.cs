/*
 * Declares ToolBar as a Windows Forms ToolStrip subclass that adds no members, so it has exactly
 * the behaviour of ToolStrip.
 */
using System.Drawing;
using System.Windows.Forms;

using WPoint       = System.Windows.Point;
using WSize        = System.Windows.Size;
using WRect        = System.Windows.Rect;
using WPixelFormat = System.Windows.Media.PixelFormat;
using WColor       = System.Windows.Media.Color;
using WImageSource = System.Windows.Media.ImageSource;
using DrawingContext = System.Windows.Media.DrawingContext;

namespace GuiClr.Base.Controls
{
    class ToolBar : System.Windows.Forms.ToolStrip
    {
    }
}
