using System;
using System.Windows.Forms;

namespace GuiClr.Timeline
{
    /// <summary>
    /// Button whose whole appearance is drawn by a caller-supplied delegate.
    /// </summary>
    public class ShapeButton : Button
    {
        /// <summary>
        /// Receives every paint request. While it is null, the button draws nothing.
        /// </summary>
        public Action<PaintEventArgs> DoPaint { get; set; }

        /// <summary>
        /// Raises the <see cref="Control.Paint"/> event.
        /// </summary>
        /// <param name="e">A <see cref="PaintEventArgs"/> that contains the event data.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (DoPaint != null)
            {
                DoPaint(e);
            }
        }
    }
}
