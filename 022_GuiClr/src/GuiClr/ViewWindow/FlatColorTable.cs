/*
 * Supplies flat system colors to professional-style strip rendering in place of gradients. Panel,
 * menu strip and status strip gradients begin and end on the same control color, so they fill
 * solidly. Tool strips shade from the inherited panel end color, through the control color, to a
 * dark edge.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GuiClr.ViewWindow
{
    public class FlatColorTable : ProfessionalColorTable
    {
        public FlatColorTable()
            : base()
        {
            // Makes the base properties that are not overridden follow system colors rather than
            // the current visual style; base.ToolStripPanelGradientEnd below also depends on this.
            this.UseSystemColors = true;
        }

        public override Color ToolStripPanelGradientEnd
        {
            get
            {
                return SystemColors.Control;
            }
        }

        public override Color ToolStripPanelGradientBegin
        {
            get
            {
                return SystemColors.Control;
            }
        }

        public override Color MenuStripGradientEnd
        {
            get
            {
                return SystemColors.Control;
            }
        }

        public override Color MenuStripGradientBegin
        {
            get
            {
                return SystemColors.Control;
            }
        }

        public override Color StatusStripGradientEnd
        {
            get
            {
                return SystemColors.Control;
            }
        }

        public override Color StatusStripGradientBegin
        {
            get
            {
                return SystemColors.Control;
            }
        }

        public override Color ToolStripGradientBegin
        {
            get
            {
                // Calls the base getter, not this class's override, so tool strip shading starts
                // from the inherited panel color instead of SystemColors.Control.
                return base.ToolStripPanelGradientEnd;
            }
        }

        public override Color ToolStripGradientMiddle
        {
            get
            {
                return SystemColors.Control;
            }
        }

        public override Color ToolStripGradientEnd
        {
            get
            {
                // The dark far end of the gradient matches ToolStripBorder, so the strip's edge
                // shades into its border.
                return SystemColors.ControlDark;
            }
        }

        public override Color ToolStripBorder
        {
            get
            {
                return SystemColors.ControlDark;
            }
        }

        public override Color ButtonCheckedHighlight
        {
            get
            {
                // Checked and pressed buttons share the lightest control color.
                return SystemColors.ControlLightLight;
            }
        }

        public override Color ButtonPressedHighlight
        {
            get
            {
                return SystemColors.ControlLightLight;
            }
        }

        public override Color ButtonSelectedBorder
        {
            get
            {
                // Matches the flat Control background, so a hovered button's border does not stand
                // out against menus and panels.
                return SystemColors.Control;
            }
        }
    }
}
