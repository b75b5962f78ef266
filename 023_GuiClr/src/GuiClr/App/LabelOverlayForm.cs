/*
 * Builds a borderless translucent overlay that shows a text label centred over a parent control.
 * It draws a LABEL_WIDTH by LABEL_HEIGHT bitmap with a half-transparent dark rounded rectangle,
 * then outlined white text. It passes the bitmap to the AlphaForm through SetBitmap and places the
 * form in screen coordinates over the middle of the parent's client area.
 */
using GuiClr.Base.Forms;
using GuiClr.Base.Helpers;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GuiClr.App
{
    internal class LabelOverlayForm : AlphaForm
    {
        public LabelOverlayForm(string pLabel, Control pParent)
        {
            SolidBrush brush = null;
            StringFormat stringFormat = null;
            Font font = null;
            bool constructed = false;
            try
            {
                Bitmap bmp = new Bitmap(Globals.LABEL_WIDTH, Globals.LABEL_HEIGHT);
                Graphics g = Graphics.FromImage(bmp);
                g.PageUnit = GraphicsUnit.Pixel;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                g.Clear(Color.Transparent);

                // Alpha 125 of 255 makes the dark grey background roughly half transparent.
                brush = new SolidBrush(Color.FromArgb(125, 70, 70, 70));

                {
                    var rect = new Rectangle(0, 0, Globals.LABEL_WIDTH, Globals.LABEL_HEIGHT);
                    // The rounded shape covers the whole bitmap rectangle.
                    GraphicsPath path = DrawHelper.CreateRoundedRectangle(rect, 15.0f);
                    g.FillPath(brush, path);
                }

                RectangleF textRectF = new RectangleF(0.0f, 0.0f, Globals.LABEL_WIDTH, Globals.LABEL_HEIGHT);

                stringFormat = new StringFormat();
                {
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Center;

                    font = new Font(SystemFonts.DialogFont.FontFamily, 22.0f, FontStyle.Bold);
                    {
                        // Draws the text in black four times, offset from the centre by (-1,-1),
                        // (+1,-1), (+1,+1) and (-1,+1). The last two steps then return to (0,0)
                        // for the white pass, which leaves a one-pixel dark outline around white
                        // text.
                        textRectF.X -= 1.0f;
                        textRectF.Y -= 1.0f;
                        g.DrawString(pLabel, font, Brushes.Black, textRectF, stringFormat);
                        textRectF.X += 2.0f;
                        g.DrawString(pLabel, font, Brushes.Black, textRectF, stringFormat);
                        textRectF.Y += 2.0f;
                        g.DrawString(pLabel, font, Brushes.Black, textRectF, stringFormat);
                        textRectF.X -= 2.0f;
                        g.DrawString(pLabel, font, Brushes.Black, textRectF, stringFormat);

                        textRectF.X += 1.0f;
                        textRectF.Y -= 1.0f;
                        g.DrawString(pLabel, font, Brushes.White, textRectF, stringFormat);
                    }
                }

                // The Graphics is released before the bitmap goes to SetBitmap. The bitmap itself
                // is not disposed here because the form keeps using it.
                g.Dispose();
                ShowInTaskbar = false;
                SetBitmap(bmp);

                Rectangle clientRectangle = pParent.ClientRectangle;
                Rectangle screenRect = pParent.RectangleToScreen(clientRectangle);

                // Centring with integer division: a 400x300 parent at screen (100,50) with a
                // 200x100 label gives toff 100 and loff 100, so the form sits at (200,150). A
                // parent smaller than the label gives negative offsets.
                int toff = (screenRect.Height - Globals.LABEL_HEIGHT) / 2;
                int loff = (screenRect.Width - Globals.LABEL_WIDTH) / 2;
                var loc = new Point(screenRect.Left + loff, screenRect.Top + toff);
                Location = loc;
                // Set only after every step succeeds. If anything throws, the finally block
                // disposes the half-built form, and the exception still propagates.
                constructed = true;
            }
            finally
            {
                if (brush != null)
                {
                    brush.Dispose();
                }
                if (stringFormat != null)
                {
                    stringFormat.Dispose();
                }
                if (font != null)
                {
                    font.Dispose();
                }
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }

        /// <summary>
        /// Lets the overlay appear without taking activation from the current window.
        /// </summary>
        protected override bool ShowWithoutActivation { get { return true; } }
    }
}
