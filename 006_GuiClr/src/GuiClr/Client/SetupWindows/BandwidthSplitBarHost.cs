/*
 * A track bar over the range 0..1 that splits its length into quality bands with up to two
 * grippers, chosen by the AgingType_t flags given to the constructor. The halfQuarterFrameRate
 * flag adds both grippers, lowQuality adds only the high one, and with neither flag no gripper is
 * added. Validate_ keeps each gripper inside margins at the ends of the bar. When the two grippers
 * come within 0.01 of each other, the change handlers push the other gripper to a 0.02 gap.
 * DrawBar_ paints one coloured segment per band, DrawLabels_ places three optional labels at the
 * left, at the right and between the grippers, and gripper events are re-raised as this control's
 * ValueChanged and ValueCommitted.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using GuiClr.Client.Controls;
using System.Drawing;
using GuiClr.Base.Helpers;
using GuiClr.Base.Controls;

namespace GuiClr.Client.SetupWindows
{
    class BandwidthSplitBarHost : TrackBarHost
    {
        //===============================================================================
        // Construction
        //===============================================================================

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification="dispose on exception only") ]
        public BandwidthSplitBarHost(AgingType_t type)
        {
            // m_type must be set before Construct_, because Construct_ reads it to decide which
            // grippers go on the bar.
            m_type = type;

            bool bSucceeded = false;
            try
            {
                // If Construct_ throws, bSucceeded stays false and the finally disposes the partly
                // built control before the exception leaves the constructor.
                Construct_();

                bSucceeded = true;
            }
            finally
            {
                if(!bSucceeded)
                {
                    base.Dispose(true);
                }
            }
        }

        //===============================================================================
        // Public events
        //===============================================================================

        public event EventHandler ValueChanged;

        //-------------------------------------------------------------------------------

        public event EventHandler ValueCommitted;

        //===============================================================================
        // Static variables
        //===============================================================================

        public static int s_fullFrameRateColour;
        public static int s_halfFrameRateColour;
        public static int s_quarterFrameRateColour;
        public static int s_lowQualityColour;

        static BandwidthSplitBarHost()
        {
            // These values are set once, before the type is first used; unchecked is needed
            // because each hex literal is above int.MaxValue, so it is stored as a negative int
            // with the same bits.
            s_lowQualityColour = unchecked((int)0xDD7B6801);
            s_quarterFrameRateColour = unchecked((int)0x9900BB00);
            s_halfFrameRateColour = unchecked((int)0x990000FF);
            s_fullFrameRateColour = unchecked((int)0x99FF0000);
        }

        //===============================================================================
        // Private variables
        //===============================================================================

        TrackBarGripper m_pHighQuality;
        TrackBarGripper m_pMidQuality;
        /// <summary>
        /// Holds the number of grippers actually placed on the bar (2, 1 or 0); Validate_ uses it
        /// to choose the upper margin for the high gripper.
        /// </summary>
        int m_numGrippers;
        AgingType_t m_type;
        /// <summary>
        /// These labels are set by SetLabels, and a null label is not drawn.
        /// </summary>
        String m_pHighQualityString;
        String m_pMidQualityString;
        String m_pLowQualityString;

        //===============================================================================
        // Public properties
        //===============================================================================

        public double HighQualityValue
        {
            get
            {
                return m_pHighQuality.Value;
            }
            set
            {
                // After the gripper moves, the rectangles are recalculated and the control is
                // repainted so that the bands and labels follow the new value.
                m_pHighQuality.SetValue(value, true, false);
                RecalcRectangles_();
                Invalidate();
            }
        }

        //-------------------------------------------------------------------------------   

        public double MidQualityValue
        {
            get
            {
                return m_pMidQuality.Value;
            }
            set
            {
                m_pMidQuality.SetValue(value, true, false);
                RecalcRectangles_();
                Invalidate();
            }
        }
        //===============================================================================
        // Public functions
        //===============================================================================

        public void SetLabels(String pHighQualityString, String pMidQualityString, String pLowQualityString)
        {
            m_pHighQualityString = pHighQualityString;
            m_pMidQualityString = pMidQualityString;
            m_pLowQualityString = pLowQualityString;
            // This only repaints; the labels are measured and placed during DrawLabels_.
            Invalidate();
        }

        //===============================================================================
        // Protected methods
        //===============================================================================

        protected override Double Validate_(TrackBarGripper pGripper, Double value)
        {
            // The base clamp runs first, then the tighter per-gripper limits below.
            value = base.Validate_(pGripper, value);

            double minMid;

            // With Minimum 0, the high gripper can go down to 0.02 and the mid gripper to 0.04,
            // which leaves room for the high gripper to sit 0.02 below the mid one.
            if (pGripper == m_pHighQuality)
            {
                minMid = Minimum + 0.02;
            }
            else
            {
                minMid = Minimum + 0.04;
            }

            double maxMid;
            // The mid gripper, or the high gripper when it is the only one, can reach Maximum -
            // 0.02 (0.98); with two grippers the high gripper stops at 0.96, 0.02 short of the mid
            // gripper's limit.
            if (pGripper == m_pMidQuality || m_numGrippers <= 1)
            {
                maxMid = Maximum - 0.02;
            }
            else
            {
                maxMid = Maximum - 0.04;
            }

            // With two grippers, a request of 0.99 for the high gripper returns 0.96, and a
            // request of 0.01 for the mid gripper returns 0.04.
            value = Math.Max(value, minMid);

            return Math.Min(value, maxMid);
        }

        //-------------------------------------------------------------------------------

        protected override void DrawBar_(Graphics pGraphics, ref Rectangle barRect)
        {
            base.DrawBar_(pGraphics, ref barRect);

            // The halfQuarterFrameRate test comes first, so when both flags are set the three-band
            // layout is drawn, which matches the two grippers that Construct_ adds.
            if((m_type & AgingType_t.halfQuarterFrameRate) == AgingType_t.halfQuarterFrameRate)
            {
                // The high gripper marks the edge between the first and second bands, and the mid
                // gripper marks the edge between the second and third.
                double quarterTick = m_pHighQuality.Value;
                double halfTick = m_pMidQuality.Value;
                                    
                Color low = Color.FromArgb(unchecked((int)0x99FF0000));
                DrawBarLine_(pGraphics, Minimum, quarterTick, low);
                
                Color half = Color.FromArgb(unchecked((int)0x990000FF));
                DrawBarLine_(pGraphics, quarterTick, halfTick, half);
                
                Color full = Color.FromArgb(unchecked((int)0x9900BB00));
                DrawBarLine_(pGraphics, halfTick, Maximum, full);
            }
            else if((m_type & AgingType_t.lowQuality) == AgingType_t.lowQuality)
            {
                // A single gripper splits the bar into two bands.
                double fullTick = m_pHighQuality.Value;

                Color low = Color.FromArgb(unchecked((int)0x99FF0000));
                DrawBarLine_(pGraphics, Minimum, fullTick, low);
                
                Color full = Color.FromArgb(unchecked((int)0xDD7B6801));
                DrawBarLine_(pGraphics, fullTick, Maximum, full);
            }
            else
            {
                // With neither flag there are no grippers, so the whole range is drawn as one
                // band.
                Color full = Color.FromArgb(unchecked((int)0x99FF0000));
                DrawBarLine_(pGraphics, Minimum, Maximum, full);
            }
        }

        //-------------------------------------------------------------------------------

        protected override void DrawLabels_(Graphics pGraphics, ref Rectangle labelRect)
        {
            base.DrawLabels_(pGraphics, ref labelRect);

            // rect is a copy, so moving the labels up 3 pixels does not shift the caller's
            // labelRect.
            Rectangle rect = labelRect;
            rect.Y -= 3;

            Font pFont = ResourceCache.SmallDialogFont;

            // Full
            if(m_pHighQualityString != null)
            {
                // The high label always sits at the left edge of rect.
                Size metric = new Size(int.MaxValue, int.MaxValue);
                TextRenderer.MeasureText(pGraphics, m_pHighQualityString, pFont, metric, TextFormatFlags.NoPadding | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix);

                Color colour = Color.FromArgb(unchecked((int)0x99FF0000));
                Point pos = new Point(rect.X, rect.Y);
                TextRenderer.DrawText(pGraphics, m_pHighQualityString, pFont, pos, colour, TextFormatFlags.NoPadding | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix);
            }

            // highMetric holds the low label's size, which later serves as the mid label's right
            // limit; without a low label it stays 0 by 0, and the limit becomes rect.Right.
            Size highMetric = new Size();
            if(m_pLowQualityString != null)
            {
                // Low
                Size lowSize = new Size(int.MaxValue, int.MaxValue);
                highMetric = TextRenderer.MeasureText(pGraphics, m_pLowQualityString, pFont, lowSize, TextFormatFlags.NoPadding | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix);
                
                // This right-aligns the low label by starting its rectangle one label width before
                // rect.Right.
                Rectangle lowRect = new Rectangle(rect.Right - highMetric.Width, rect.Top, highMetric.Width, rect.Height);

                Color lowColour;
                // In both gripper layouts, this colour matches the last band that DrawBar_ paints.
                if((m_type & AgingType_t.lowQuality) == AgingType_t.lowQuality)
                {
                    lowColour = Color.FromArgb(unchecked((int)0xDD7B6801));
                }
                else
                {
                    lowColour = Color.FromArgb(unchecked((int)0x9900BB00));
                }
                TextRenderer.DrawText(pGraphics, m_pLowQualityString, pFont, lowRect, lowColour, TextFormatFlags.NoPadding | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix);
            }

            if(m_pMidQualityString != null)
            {
                // Mid
                int midPos = ValueToPosition_(HighQualityValue);
                int highPos = ValueToPosition_(MidQualityValue);
                Size size = new Size(int.MaxValue, int.MaxValue);
                Size s = TextRenderer.MeasureText(pGraphics, m_pMidQualityString, pFont, size, TextFormatFlags.NoPadding | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix);
                
                // X is the midpoint of the two positions minus half the label width; for example,
                // positions 40 and 120 give (40-120)/2 + 120 = 80, and a 30-pixel label starts at
                // 65.
                Rectangle midRect = new Rectangle((midPos - highPos)/2 - s.Width/2 + highPos, rect.Y, s.Width, s.Height);
                int leftWidth = midRect.Width + rect.Left;
                int leftPos = midRect.Left;
                // If the label would start within one label width of rect's left edge, it is moved
                // to exactly one label width in, clear of the high label; for example, with rect.X
                // 0 and width 30, an X of 20 becomes 30.
                if(leftPos < leftWidth)
                {
                    midRect.X = midRect.Width + rect.X;
                }
                int rightPos = midRect.Right;
                int rightWidth = rect.Right - highMetric.Width;
                // If the label's right edge would pass the start of the low label, it is moved
                // left to end there; this check runs last, so it wins when both limits apply.
                if(rightPos > rightWidth)
                {
                    int rightPosition = rect.Right - highMetric.Width;
                    midRect.X = rightPosition - midRect.Width;
                }
                
                Color medium = Color.FromArgb(unchecked((int)0x990000FF));
                Point pos = new Point(midRect.X, midRect.Y);
                TextRenderer.DrawText(pGraphics, m_pMidQualityString, pFont, pos, medium, TextFormatFlags.NoPadding | TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix);
            }
        }

        //-------------------------------------------------------------------------------

        //===============================================================================
        // Private methods
        //===============================================================================

        void Construct_()
        {
            // The bar works on 0..1, so the 0.02 and 0.04 margins in Validate_ and the 0.02 gap
            // between grippers are fractions of the full length.
            Minimum = 0d;
            Maximum = 1d;
            LargeChange = 0.06;
            SmallChange = 0.02;

            Height = GuiClr.Layout.ScaleY(25);
            Alignment = TrackBarAlignment_t.both;

            // Both grippers are always created and wired, even when fewer are added to the bar, so
            // the change handlers can read m_pMidQuality in every layout.
            m_pHighQuality = new TrackBarGripper();
            m_pMidQuality  = new TrackBarGripper();
            m_pHighQuality.ValueChanged           += OnHighQualityValueChanged_;
            m_pHighQuality.ValueCommitted         += OnValueCommitted_;
            m_pMidQuality.ValueChanged            += OnMidQualityValueChanged_;
            m_pMidQuality.ValueCommitted          += OnValueCommitted_;

            if((m_type & AgingType_t.halfQuarterFrameRate) == AgingType_t.halfQuarterFrameRate)
            {
                AddGripper(m_pHighQuality);
                AddGripper(m_pMidQuality);
                m_numGrippers = 2;
            }
            else if((m_type & AgingType_t.lowQuality) == AgingType_t.lowQuality)
            {
                AddGripper(m_pHighQuality);
                m_numGrippers = 1;
            }
        }

        //-------------------------------------------------------------------------------

        void Destruct_()
        {
            // Each gripper is disposed once and its field set to null, so a second call finds
            // nothing to dispose.
            if(m_pHighQuality != null)
            {
                ((IDisposable)m_pHighQuality).Dispose();
            }
            m_pHighQuality = null;

            if(m_pMidQuality != null)
            {
                ((IDisposable)m_pMidQuality).Dispose();
            }
            m_pMidQuality = null;
        }

        //-------------------------------------------------------------------------------

       
        // Handle the Change event from either of the grippers and pass it up
        void OnHighQualityValueChanged_(Object sender, EventArgs e)
        {
            // When the high gripper comes within 0.01 of the mid gripper or passes it, the mid
            // gripper moves to 0.02 above it; for example, high 0.50 with mid 0.505 moves mid to
            // 0.52.
            if(m_pHighQuality.Value >= m_pMidQuality.Value - 0.01)
            {
                SetValue_(m_pMidQuality, m_pHighQuality.Value + 0.02, true, false, false);
            }

            // The event is raised after any push, so listeners already see the grippers separated;
            // sender is the gripper that moved.
            if(ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }

        //-------------------------------------------------------------------------------

        void OnMidQualityValueChanged_(Object sender, EventArgs e)
        {
            if(m_pHighQuality.Value >= m_pMidQuality.Value - 0.01)
            {
                // This mirrors the high handler by moving the high gripper to 0.02 below the mid
                // one; for example, mid 0.30 with high 0.295 moves high to 0.28.
                SetValue_(m_pHighQuality, m_pMidQuality.Value - 0.02, true, false, false);
            }
        
            if(ValueChanged != null)
            {
                ValueChanged(sender, e);
            }
        }

        //-------------------------------------------------------------------------------

        // Handle commit events and pass them up
        void OnValueCommitted_(Object sender, EventArgs e)
        {
            // Both grippers share this handler, and the committing gripper is passed on as sender.
            if(ValueCommitted != null)
            {
                ValueCommitted(sender, e);
            }
        }

        //===============================================================================
        // Protected methods and properties
        //===============================================================================

        protected override void Dispose(bool bManaged)
        {
            // Both branches dispose the grippers through Destruct_ and then call base.Dispose in a
            // finally, so base disposal happens even if Destruct_ throws.
            if(bManaged)
            {
                try 
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(bManaged);
                }
            }
            else
            {
                try 
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(bManaged);
                }
            }
        }

        //-------------------------------------------------------------------------------
    }
}
