/*
 * Renders tool strips with the professional renderer, using a given flat color table and square
 * corners, and draws borders as the base does.
 */
using System.Windows.Forms;

namespace GuiClr.ViewWindow
{
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        public CustomToolStripRenderer(FlatColorTable pColorTable)
            : base(pColorTable)
        {
            this.RoundedEdges = false;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);
        }
    }
}
