using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// A row of a ListView: it draws its own columns. The list places it (Location, the top in
    /// content coordinates), marks it Selected, and asks whether it may be selected or dragged.
    /// </summary>
    public abstract class ListViewItem : IDisposable
    {
        private static readonly Font ms_regularFont = SystemFonts.DialogFont;
        private static readonly Font ms_boldFont = new Font(SystemFonts.DialogFont, FontStyle.Bold);

        /// <summary>Draws the row into bounds, column by column.</summary>
        public abstract void Draw(Graphics pGraphics, ref Rectangle bounds, List<ColumnSize> pColumnSizes);

        /// <summary>Row height in pixels.</summary>
        public virtual int Height
        {
            get { return Layout.ScaleY(20); }
        }

        /// <summary>Top of the row in the list's content, set by the list.</summary>
        public int Location { get; set; }

        public bool Selected { get; set; }

        public virtual bool Selectable
        {
            get { return true; }
        }

        public virtual bool Draggable
        {
            get { return false; }
        }

        /// <summary>The list group (ListView.AddGroup) the row sorts into; -1 for none.</summary>
        public int GroupId { get; set; } = -1;

        /// <summary>Text colour: highlighted text when selected.</summary>
        protected virtual Color TextColour_
        {
            get { return Selected ? SystemColors.HighlightText : SystemColors.WindowText; }
        }

        /// <summary>
        /// Draws an image then a text in the column's part of bounds (all of bounds when column is
        /// null), bold text for bBold.
        /// </summary>
        protected void DrawColumn_(Graphics pGraphics, string pText, Bitmap pImage, ref Rectangle bounds, ColumnSize column, bool bBold)
        {
            Rectangle rect = ColumnRect_(ref bounds, column);
            if (pImage != null)
            {
                int y = rect.Top + (rect.Height - pImage.Height) / 2;
                pGraphics.DrawImage(pImage, new Rectangle(rect.Left, y, pImage.Width, pImage.Height));
                int shift = pImage.Width + Layout.s_controlBuffer;
                rect.X += shift;
                rect.Width -= shift;
            }
            if (!String.IsNullOrEmpty(pText) && rect.Width > 0)
            {
                TextRenderer.DrawText(pGraphics, pText, bBold ? ms_boldFont : ms_regularFont, rect, TextColour_,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
        }

        protected void DrawColumn_(Graphics pGraphics, string pText, ref Rectangle bounds, ColumnSize column, bool bBold)
        {
            DrawColumn_(pGraphics, pText, null, ref bounds, column, bBold);
        }

        protected void DrawColumn_(Graphics pGraphics, Bitmap pImage, ref Rectangle bounds, ColumnSize column)
        {
            DrawColumn_(pGraphics, null, pImage, ref bounds, column, false);
        }

        private static Rectangle ColumnRect_(ref Rectangle bounds, ColumnSize column)
        {
            if (column == null)
            {
                return bounds;
            }
            // A small inset keeps the text off the column edges.
            return new Rectangle(bounds.Left + column.start + 2, bounds.Top, Math.Max(column.width - 4, 0), bounds.Height);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
