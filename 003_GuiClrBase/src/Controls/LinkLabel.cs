/*
 * Extends the WinForms LinkLabel with a PointInLink that takes a Point and passes the hit-tested
 * Link to Module1.fkl for its result.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
namespace GuiClr.Base.Controls
{
    public class LinkLabel : System.Windows.Forms.LinkLabel
    {
        public bool PointInLink(Point point)
        {
            Link pLink = base.PointInLink(point.X, point.Y);
            return global::Module1.fkl(ref pLink);
        }
    }
}
