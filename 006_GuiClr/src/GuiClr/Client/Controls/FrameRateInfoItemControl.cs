/*
 * A numeric track bar for frame rates whose scale gives the stretch below 1 a quarter of the
 * track, and which labels that scale with formatted rates. PercentToValue_ and ValueToPercent_ are
 * inverse mappings used by the base track bar. DrawLabels_ draws the base labels and then rate
 * labels in the style set by Fractional. If Construct_ throws during construction, the base is
 * disposed before the exception leaves the constructor.
 */
namespace GuiClr.Client.Controls
{
    using std;
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public partial class FrameRateInfoItemControl : NumericTrackBar
    {
        private bool m_bFractional;

        public FrameRateInfoItemControl() : base()
        {
            this.m_bFractional = false;
            bool constructed = false;
            try
            {
                this.Construct_();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        public bool Fractional
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bFractional;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bFractional = value;
            }
        }

        /// <summary>
        /// Precision falls as the rate grows: below the threshold two significant digits (0.333
        /// gives "0.33"), below 10 one decimal (7.26 gives "7.3"), otherwise whole numbers (29.97
        /// gives "30").
        /// </summary>
        public static string FormatFrameRate(double rate)
        {
            if (rate < 0.9998999834060669)
            {
                return string.Format("{0:G2}", rate);
            }
            if (rate < 10.0)
            {
                return string.Format("{0:F1}", rate);
            }
            return string.Format("{0:F0}", rate);
        }

        protected override double PercentToValue_(double percent)
        {
            double minimum = base.Minimum;
            double maximum = base.Maximum;
            double range = maximum - minimum;
            double value;
            // When the range spans 1 with room above it, the first quarter of the track covers
            // Minimum to 1 and the other three quarters cover 1 to Maximum; 1.3333 is 4/3, which
            // undoes that 0.75 share.
            if ((minimum < 1.0) && (maximum >= 2.5))
            {
                if (percent < 0.25)
                {
                    value = (((1.0 - minimum) * (percent * 4.0)) + minimum);
                }
                else
                {
                    // With Minimum 0 and Maximum 25, percent 0.125 gives 0.5, and percent 0.625
                    // gives 0.375 × 4/3 × 24 + 1 = 13.
                    value = (((((percent - 0.25) * 1.3333333333333333) * (maximum - 1.0)) + 1.0));
                }
            }
            else
            {
                value = ((range * percent) + minimum);
            }
            return value;
        }

        protected override double ValueToPercent_(double value)
        {

            double minimum = base.Minimum;
            double maximum = base.Maximum;
            double range = maximum - minimum;
            double percent;
            // Uses the same test and split as PercentToValue_ so the two stay inverses: value 13
            // with Minimum 0 and Maximum 25 gives 12/24 ÷ 4/3 + 0.25 = 0.625.
            if ((minimum < 1.0) && (maximum >= 2.5))
            {
                if (value < 1.0)
                {
                    percent = ((((value - minimum) / (1.0 - minimum)) * 0.25));
                }
                else
                {
                    percent = ((((value - 1.0) / (maximum - 1.0)) / 1.3333333333333333) + 0.25);
                }
            }
            else
            {
                // When Maximum equals Minimum, range is zero and this divides by zero, which yields
                // NaN or infinity for a double.
                percent = ((value - minimum) / range);
            }
            return percent;
        }

        protected override void DrawLabels_(Graphics pGraphics, ref Rectangle labelRect)
        {
            base.DrawLabels_(pGraphics, ref labelRect);
            if (this.m_bFractional)
            {
                this.DrawLabelsFractional_(pGraphics, ref labelRect);
            }
            else
            {
                this.DrawLabelsNormal_(pGraphics, ref labelRect);
            }
        }

        private void Construct_()
        {
            base.SmallChange = 0.05;
            base.LargeChange = 0.1;
            base.Minimum = 0.0;
            base.Maximum = 0.0;
            base.Alignment = Base.Controls.TrackBarAlignment_t.trackBarFarAlign;
        }

        /// <summary>
        /// Centres the text on the value's track position, then keeps it inside the client width:
        /// with width 100, text width 20 and position 95, x starts at 85 and moves to 80.
        /// </summary>
        private void DrawLabel_(Graphics pGraphics, int yPosition, double value)
        {
            int x;
            string str = FormatFrameRate(value);
            Point point;
            Color controlText;
            Size proposedSize = new Size(int.MaxValue, int.MaxValue);
            Size textSize = TextRenderer.MeasureText(pGraphics, str,
               this.Font, proposedSize,
               TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix
               | TextFormatFlags.NoPadding);
            x = base.ValueToPosition_(value) - textSize.Width / 2;
            Size clientSize = base.ClientSize;
            if ((clientSize.Width < (textSize.Width + x)))
            {
                x = clientSize.Width - textSize.Width;
            }
            // Clamping to 0 last means text wider than the control starts at the left edge.
            x = ((x >= 0) ? x : 0);
            controlText = SystemColors.ControlText;
            point = new Point(x, yPosition);
            TextRenderer.DrawText(pGraphics, str, this.Font, point,
               controlText, TextFormatFlags.NoClipping |
               TextFormatFlags.NoPrefix | TextFormatFlags.NoPadding);
        }

        /// <summary>
        /// Tries the intervals Maximum/(d+1) to Maximum/d for d = 1, 2, ..., with the lower end
        /// floored at 1, and stops at the first whose lower end is at or below value; Maximum 30
        /// with value 8 passes 15–30 and 10–15 and stops at 7.5–10. With Maximum at or below 1,
        /// both bounds stay at Maximum.
        /// </summary>
        private unsafe void FractionalBounds_(double value, double* low, double* high)
        {
            *low = base.Maximum;
            *high = base.Maximum;
            double divisor = 1.0;
            if (*low > 1.0)
            {
                do
                {
                    *high = base.Maximum / divisor;
                    double nextLow;
                    double nextDivisor = divisor + 1.0;
                    nextLow = Math.Max(base.Maximum / nextDivisor, 1.0);
                    *low = nextLow;
                    if (value >= nextLow)
                    {
                        break;
                    }
                    divisor = nextDivisor;
                }
                while (*low > 1.0);
            }
        }

        /// <summary>
        /// Labels Minimum, the maximum capped at 100, and 1 when Minimum is below 1 and the cap
        /// reaches 1.5, plus whole numbers more than 40 pixels past the previous label and before
        /// the point 40 pixels short of the maximum's label.
        /// </summary>
        private void DrawLabelsNormal_(Graphics pGraphics, ref Rectangle labelRect)
        {
            double maximum = base.Maximum;
            if (maximum > 100.0)
            {
                maximum = 100.0;
            }
            this.DrawLabel_(pGraphics, labelRect.Top, base.Minimum);
            int x = base.ValueToPosition_(base.Minimum);
            if (base.Minimum < 1.0)
            {
                if (maximum >= 1.5)
                {
                    this.DrawLabel_(pGraphics, labelRect.Top, 1.0);
                }
                // x moves to 1's position even when the 1 label is skipped, so the loop's first
                // value, 1, fails the gap test and is not drawn twice.
                x = base.ValueToPosition_(1.0);
            }
            int labelLimit = base.ValueToPosition_(maximum) - 40;
            this.DrawLabel_(pGraphics, labelRect.Top, maximum);
            double label = 1.0;
            if (1.0 < maximum)
            {
                do
                {
                    int y = base.ValueToPosition_(label);
                    if ((y - x) > 40)
                    {
                        if (y < labelLimit)
                        {
                            this.DrawLabel_(pGraphics, labelRect.Top, label);
                            x = y;
                        }
                    }
                    label++;
                }
                while (label < maximum);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            base.Dispose(b);
        }
    }
}
