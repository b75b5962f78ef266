namespace GuiClr.Client.Controls
{
    using System.Drawing;

    public partial class FrameRateInfoItemControl
    {
        /// <summary>
        /// Fractional rates are the maximum divided by a whole number (the steps FractionalBounds_
        /// walks): labels at the minimum, the maximum and each maximum/n down to 1 that has room
        /// (40 pixels, as DrawLabelsNormal_ keeps) beside the label drawn before it.
        /// </summary>
        private void DrawLabelsFractional_(Graphics pGraphics, ref Rectangle labelRect)
        {
            this.DrawLabel_(pGraphics, labelRect.Top, base.Minimum);
            this.DrawLabel_(pGraphics, labelRect.Top, base.Maximum);
            int x = base.ValueToPosition_(base.Maximum);
            int low = base.ValueToPosition_(base.Minimum) + 40;
            for (double n = 2.0; base.Maximum / n >= 1.0; n++)
            {
                int y = base.ValueToPosition_(base.Maximum / n);
                if ((x - y) > 40 && y > low)
                {
                    this.DrawLabel_(pGraphics, labelRect.Top, base.Maximum / n);
                    x = y;
                }
            }
        }
    }
}
