/*
 * Shows a fraction from 0 to 1 on a TrackBar, with a label on its right that reads the value as a
 * whole percentage. Construct_ sets the range and steps, adds both children and lays them out.
 * Resizing reruns DoLayout_, and the label is refreshed both when Value is set and when the
 * trackbar reports a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace GuiClr.Base.Controls
{
    public class PercentTrackBar : UserControl
    {
        public PercentTrackBar()
        {
            m_trackBar = new TrackBar();
            m_label = new Label();
            Construct_();
        }

        #region Construct / Destruct

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            // Each later step sits in a finally block, so the base class, the label and the
            // trackbar are still disposed if an earlier step throws.
            if (bDisposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            m_label.Dispose();
                        }
                        finally
                        {
                            m_trackBar.Dispose();
                        }
                    }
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
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region Properties

        public float Value
        {
            get { return (float)m_trackBar.Value; }
            set
            {
                // The float is widened to the trackbar's double value, and the label is refreshed
                // here as well.
                m_trackBar.Value = (double)value;
                UpdatePctLabel_();
            }
        }
        #endregion

        #region Event handlers

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            DoLayout_();
        }
        #endregion

        #region Construct / Destruct

        private void Construct_()
        {
            m_trackBar.Alignment = TrackBarAlignment_t.trackBarNearAlign;
            m_trackBar.LowValueLabel = "0%";
            m_trackBar.HighValueLabel = "100%";
            m_trackBar.Minimum = 0;
            // Range 0..1 with 10% large and 2% small steps, starting at the middle.
            m_trackBar.Maximum = 1;
            m_trackBar.LargeChange = 0.10;
            m_trackBar.SmallChange = 0.02;
            m_trackBar.Value = 0.5;
            m_trackBar.ValueChanged += OnValueChanged_;
            m_label.TextAlign = ContentAlignment.MiddleRight;
            Controls.Add(m_trackBar);
            Controls.Add(m_label);
            Height = Module1.dtp;
            DoLayout_();
            UpdatePctLabel_();
        }

        private void Destruct_()
        { }
        #endregion

        #region Secondary functions

        private void DoLayout_()
        {
            var size = this.ClientSize;
            GuiClr.Layout.Stretch(m_label, Module1.dto, size.Height - 3);
            size = this.ClientSize;
            int leftShift = 0;
            // Right-aligns the label with a 1 px gap: a 200 px wide client with a 40 px label puts
            // the label's left edge at 159.
            leftShift = -1 - m_label.Width;
            GuiClr.Layout.Position(m_label, size.Width + leftShift, 0);
            size = this.ClientSize;
            // The trackbar is stretched up to the label's left edge, so the label must be placed
            // first.
            GuiClr.Layout.Stretch(m_trackBar, m_label.Left, size.Height - 3);
            GuiClr.Layout.Position(m_trackBar, 0, 0);
        }

        void OnValueChanged_(object sender, EventArgs e)
        {
            UpdatePctLabel_();
        }

        private void UpdatePctLabel_()
        {
            // Truncates rather than rounds: 0.456 gives 45.6 and shows "45%".
            int value = (int)(m_trackBar.Value * 100.0);
            m_label.Text = value.ToString() + "%";
        }
        #endregion

        #region Members

        readonly TrackBar m_trackBar;
        readonly Label m_label;
        #endregion
    }
}
