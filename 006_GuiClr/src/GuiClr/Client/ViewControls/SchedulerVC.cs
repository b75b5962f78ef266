/*
 * View control that builds a fixed 59-colour palette and an ImageList of matching 16x16 swatches
 * when constructed. It also exposes three parameterless change events for the schedule, the
 * templates and the selected template, which the protected raise_ methods fire. FillRectangle_
 * draws every swatch as a translucent fill with an opaque outline over white. Dispose goes through
 * Destruct_ hooks, which are empty here, and then to the base.
 */
#region using directives
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Client.ViewControls;
using GuiClr.Client;


#endregion

namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// This class provides access to the whole scheduler, including the current 
    /// schedule, templates, etc.
    /// </summary>
    public partial class SchedulerVC : SetupViewControl
    {
        private Color[] m_pColourList;
        private ImageList m_pColourImageList;

        public SchedulerVC() :
            base()
        {
            // If anything below throws, bConstructed stays false, so the finally disposes the base
            // before the exception leaves the constructor.
            bool bConstructed = false;
            try
            {
                // create colours
                m_pColourList = new Color[]
                {
                    Color.Aqua,
                    Color.Aquamarine,
                    Color.Blue,
                    Color.BlueViolet,
                    Color.Brown,
                    Color.BurlyWood,
                    Color.CadetBlue,
                    Color.Chartreuse,
                    Color.Chocolate,
                    Color.CornflowerBlue,
                    Color.Crimson,
                    Color.DeepPink,
                    Color.DeepSkyBlue,
                    Color.DodgerBlue,
                    Color.Firebrick,
                    Color.Fuchsia,
                    Color.Gold,
                    Color.Goldenrod,
                    Color.Green,
                    Color.GreenYellow,
                    Color.HotPink,
                    Color.IndianRed,
                    Color.Indigo,
                    Color.LawnGreen,
                    Color.Lime,
                    Color.LimeGreen,
                    Color.Magenta,
                    Color.Maroon,
                    Color.MidnightBlue,
                    Color.Navy,
                    Color.Olive,
                    Color.OliveDrab,
                    Color.Orange,
                    Color.OrangeRed,
                    Color.Orchid,
                    Color.Peru,
                    Color.Pink,
                    Color.Plum,
                    Color.PowderBlue,
                    Color.Purple,
                    Color.Red,
                    Color.RosyBrown,
                    Color.SaddleBrown,
                    Color.Salmon,
                    Color.SandyBrown,
                    Color.SeaGreen,
                    Color.Sienna,
                    Color.SkyBlue,
                    Color.SlateBlue,
                    Color.SlateGray,
                    Color.SpringGreen,
                    Color.SteelBlue,
                    Color.Teal,
                    Color.Thistle,
                    Color.Tomato,
                    Color.Turquoise,
                    Color.Violet,
                    Color.Yellow,
                    Color.YellowGreen
                };

                // Create Colour image list
                m_pColourImageList = new ImageList();
                m_pColourImageList.ImageSize = new Size(16, 16);
                m_pColourImageList.ColorDepth = ColorDepth.Depth32Bit;

                // A 15x15 rectangle fills pixels 0..14, while its outline spans 0..15, so the
                // border reaches the bitmap edge.
                Rectangle rect = new Rectangle(0, 0, 15, 15);
                // The white base makes the translucent fill come out as a pale tint instead of
                // blending with transparent pixels.
                Brush blankBrush = new SolidBrush(Color.White);
                // Swatches are added in palette order, so image index i matches m_pColourList[i].
                foreach (Color colour in m_pColourList)
                {
                    // A copy is needed because a foreach iteration variable cannot be passed by
                    // ref.
                    Color fillColour = colour;
                    Bitmap bitmap = new Bitmap(16, 16);
                    Graphics pGraphics = Graphics.FromImage(bitmap);
                    pGraphics.FillRectangle(blankBrush, rect);
                    FillRectangle_(pGraphics, ref rect, ref fillColour, false);
                    pGraphics.Dispose();
                    m_pColourImageList.Images.Add(bitmap);
                }
                blankBrush.Dispose();
                bConstructed = true;
            }
            finally
            {
                if (!bConstructed)
                    base.Dispose(true);
            }
        }

        #region Members

        /// <summary>
        /// The index of an image here is the index of its colour in the palette.
        /// </summary>
        public System.Windows.Forms.ImageList ColourImageList
        {
            get { return m_pColourImageList; }
        }


        #endregion

        #region Events

        public event VoidHandler ScheduleChanged;
        protected void raise_ScheduleChanged()
        {
            // Each raise_ method invokes the event only when at least one handler is attached.
            if (ScheduleChanged != null)
                ScheduleChanged();
        }

        public event VoidHandler TemplatesChanged;
        protected void raise_TemplatesChanged()
        {
            if (TemplatesChanged != null)
                TemplatesChanged();
        }

        public event VoidHandler SelectedTemplateChanged;
        protected void raise_SelectedTemplateChanged()
        {
            if (SelectedTemplateChanged != null)
                SelectedTemplateChanged();
        }

        #endregion

        #region Other routines

        private void Destruct_()
        {
        }
        private void DestructFinal_()
        {
            Destruct_();
        }

        /// <summary>
        /// The fill uses alpha 75 of 255, about 29% opacity, of the colour. The outline is one
        /// pixel at full opacity.
        /// </summary>
        private void FillRectangle_(Graphics pGraphics, ref Rectangle rectangle, ref Color colour, bool hilight)
        {
            Color c = colour;

            // A highlight replaces the given colour with a fixed yellow for both fill and outline.
            if (hilight)
                c = Color.FromArgb(246, 237, 0);

            Pen pen = new Pen(c, 1);
            Brush brush = new SolidBrush(Color.FromArgb(75, c.R, c.G, c.B));

            // The fill comes first so that the opaque outline is drawn on top of it.
            pGraphics.FillRectangle(brush, rectangle);
            pGraphics.DrawRectangle(pen, rectangle);

            brush.Dispose();
            pen.Dispose();
        }
        #endregion
        /// <summary>
        /// Disposing calls Destruct_, and the finalizer path calls DestructFinal_. Both are empty
        /// hooks here, and the base Dispose runs even if a hook throws.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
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
                    DestructFinal_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
