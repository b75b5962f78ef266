/*
 * Edits a duration with two NumericUpDown spinners, one for minutes and one for seconds, kept
 * between a minimum and a maximum span. The TimeSpan setter clamps a value and splits it across
 * the spinners with their change handler detached, and GetTimeSpan_ combines the spinner values
 * back into a span. User edits arrive through OnValueChanged_, which pulls the value under the
 * maximum and raises TimeSpanChanged. The Maximum setter also reshapes the spinner ranges so that
 * spans under a minute are entered as seconds only. ShowMinutes and ShowSeconds hide either part
 * and rerun DoLayout_, which sizes the control to the visible parts.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.ExceptionServices;

namespace GuiClr.Base.Controls
{
    public partial class MinuteAndSecondPicker : UserControl
    {
        #region Construct / Destruct

        /// <summary>
        /// Both branches only pass the flag on to the base class; the empty try blocks release
        /// nothing here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                { }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // Release unmanaged resources. If disposing is false, 
                // only the following code is executed.
                try
                { }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion

        #region Events

        public event EventHandler TimeSpanChanged;

        protected void raise_TimeSpanChanged(object sender, EventArgs e)
        {
            // Copies the delegate to a local first, so a handler removed between the null check
            // and the call cannot leave a null to invoke.
            EventHandler handler = TimeSpanChanged;

            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Override point for derived classes; each change path in this class raises the event
        /// through here with this control as sender.
        /// </summary>
        protected virtual void OnTimeSpanChanged(EventArgs e)
        {
            raise_TimeSpanChanged(this, e);
        }
        #endregion

        #region Properties

        public TimeSpan TimeSpan
        {
            get
            {
                TimeSpan span = GetTimeSpan_();
                TimeSpan minSpan = m_minimum;

                // Results below m_minimum are reported as m_minimum, so the property does not
                // return less than the minimum even while the spinners show a smaller value.
                if (span < minSpan)
                {
                    return minSpan;
                }

                return span;
            }

            set
            {
                // Detaches the spinner handler so the assignments below do not re-enter
                // OnValueChanged_; the setter raises no TimeSpanChanged itself, which is left to
                // its callers.
                m_pMinute.ValueChanged -= OnValueChanged_;
                m_pSecond.ValueChanged -= OnValueChanged_;

                // Clamps to m_maximum first and then to m_minimum, so if the minimum exceeds the
                // maximum the minimum wins.
                if (value > m_maximum)
                {
                    value = m_maximum;
                }

                if (value < m_minimum)
                {
                    value = m_minimum;
                }

                decimal minutes = (decimal)Math.Floor(value.TotalMinutes);

                // When the whole minutes exceed the minute spinner's Maximum, that spinner is
                // pinned at its maximum and the seconds reset to 0.
                if (minutes > m_pMinute.Maximum)
                {
                    m_pMinute.Value = m_pMinute.Maximum;
                    m_pSecond.Value = 0;
                }
                else
                {
                    if (m_secondsDecimalPlaces > 0)
                    {
                        // Example: for 2 min 30.5 s, TotalSeconds is 150.5 and floor(2.508...)
                        // times 60 is 120, so the seconds spinner gets 30.5 including the
                        // fraction.
                        double dSeconds = (value.TotalSeconds) - (Math.Floor(value.TotalMinutes) * 60.0);
                        decimal seconds = new Decimal(dSeconds);
                        m_pSecond.Value = seconds;
                    }
                    else
                    {
                        // With no decimal places only the whole seconds component is kept, so
                        // 2:30.5 shows 30.
                        decimal seconds = (decimal)value.Seconds;
                        m_pSecond.Value = seconds;
                    }

                    m_pMinute.Value = minutes;
                }

                // Reattaches the handler once both spinners hold the new value.
                m_pMinute.ValueChanged += OnValueChanged_;
                m_pSecond.ValueChanged += OnValueChanged_;
            }
        }

        public bool ShowMinutes
        {
            set
            {
                m_pMinute.Visible = value;
                m_pMinuteLabel.Visible = value;

                DoLayout_();
            }

            get
            {
                return m_pMinute.Visible;
            }
        }

        public bool ShowSeconds
        {
            set
            {
                m_pSecond.Visible = value;
                m_pSecondLabel.Visible = value;

                DoLayout_();
            }

            get
            {
                return m_pSecond.Visible;
            }
        }

        public uint SecondsDecimalPlaces
        {
            get
            {
                return m_secondsDecimalPlaces;
            }

            set
            {
                uint old = m_secondsDecimalPlaces;

                // Applies the new count only when it differs from the current one and the current
                // one is 3 or less, and mirrors it to the seconds spinner; the count also decides
                // how GetTimeSpan_ and the setter treat fractions.
                if (old != value && old <= 3)
                {
                    m_secondsDecimalPlaces = value;
                    m_pSecond.DecimalPlaces = (int)value;
                }
            }
        }

        public TimeSpan Maximum
        {
            set
            {
                if (value != m_maximum)
                {
                    m_maximum = value;

                    TimeSpan minutesOnly = new TimeSpan(0, 1, 0);

                    // Example: a 90 s maximum gives a minute range of 0..1.5 with seconds 0..59,
                    // while a 45 s maximum pins minutes at 0 and lets seconds run 0..45.
                    if (m_maximum >= minutesOnly)
                    {
                        m_pMinute.Minimum = 0;
                        m_pMinute.Maximum = new Decimal(m_maximum.TotalMinutes);
                        m_pSecond.Minimum = 0;
                        m_pSecond.Maximum = 59;
                    }
                    else
                    {
                        m_pMinute.Minimum = 0;
                        m_pMinute.Maximum = 0;
                        m_pSecond.Minimum = 0;
                        m_pSecond.Maximum = new Decimal(m_maximum.TotalSeconds);
                    }

                    // The current value is pulled under the new maximum, and the change is
                    // announced here because the TimeSpan setter raises nothing itself.
                    if (this.TimeSpan > m_maximum)
                    {
                        this.TimeSpan = m_maximum;
                        OnTimeSpanChanged(new EventArgs());
                    }
                }
            }

            get
            {
                return new TimeSpan(0, 1000, 0);    // 1000 minutes ought to be enough for anybody
            }
        }

        public TimeSpan Minimum
        {
            set
            {
                if (value != m_minimum)
                {
                    m_minimum = value;

                    if (TimeSpan < m_minimum)
                    {
                        TimeSpan = m_minimum;
                        OnTimeSpanChanged(new EventArgs());
                    }
                }
            }

            get
            {
                return m_minimum;
            }
        }
        #endregion

        #region Event handlers

        protected override void OnValidated(EventArgs e)
        {
            // Reads the raw spinner value through GetTimeSpan_, because the TimeSpan property
            // already lifts results below m_minimum and would hide this case; validation thus
            // snaps a too-small entry up to the minimum and raises TimeSpanChanged.
            if (GetTimeSpan_() < m_minimum)
            {
                this.TimeSpan = m_minimum;
                OnTimeSpanChanged(e);
            }

            base.OnValidated(e);
        }

        void OnValueChanged_(object sender, EventArgs e)
        {
            // Handles changes from either spinner: a value above m_maximum is written back as the
            // maximum with the handlers detached, and TimeSpanChanged is raised in every case.
            if (this.TimeSpan > m_maximum)
            {
                this.TimeSpan = m_maximum;
            }

            OnTimeSpanChanged(e);
        }

        void OnMinuteValidated_(object sender, EventArgs e)
        {
            try
            {
                // Only checks that the minute text parses as an int; any failure, including empty
                // text, resets the text to "0".
                int minutes = int.Parse(m_pMinute.Text);
            }
            catch (Exception)
            {
                m_pMinute.Text = "0";
            }
        }

        void OnSecondValidated_(object sender, EventArgs e)
        {
            try
            {
                // Parses as int for whole seconds, or as decimal when fractions are shown; any
                // failure resets the text to "0".
                if (m_secondsDecimalPlaces == 0)
                {
                    int seconds = int.Parse(m_pSecond.Text);
                }
                else
                {
                    decimal seconds = decimal.Parse(m_pSecond.Text);
                }
            }
            catch (Exception)
            {
                m_pSecond.Text = "0";
            }
        }
        #endregion

        #region Functions

        private TimeSpan GetTimeSpan_()
        {
            decimal seconds = m_pSecond.Value;

            // Whole seconds are taken by truncation; with decimal places the span is replaced by
            // milliseconds, so 30.5 s becomes 30500 ms.
            TimeSpan span = TimeSpan.FromSeconds((double)(int)seconds);

            if (m_secondsDecimalPlaces > 0)
            {
                decimal multiply = new decimal(1000);
                span = TimeSpan.FromMilliseconds((double)(int)(seconds * multiply));
            }

            // The minute value is added on top: 2 minutes plus 30.5 s yields 150.5 s.
            TimeSpan min = TimeSpan.FromMinutes((double)m_pMinute.Value);

            return (span + min);
        }
        #endregion

        #region Secondary functions

        /// <summary>
        /// Lays the parts out left to right: the minute spinner at the origin, its label after it
        /// and vertically centred, then the seconds spinner beside the minute label, or at x 0 when
        /// minutes are hidden.
        /// </summary>
        private void DoLayout_()
        {
            // minutes
            GuiClr.Layout.Stretch(m_pMinute, 50);
            GuiClr.Layout.Position(m_pMinute, 0, 0);

            // minute text
            GuiClr.Layout.Position(m_pMinuteLabel, m_pMinute.Right, GuiClr.Layout.VCenter(m_pMinuteLabel, m_pMinute));

            // seconds
            int x = ((m_pMinute.Visible) ? GuiClr.Layout.Beside(m_pMinuteLabel) : 0);
            GuiClr.Layout.Stretch(m_pSecond, 50);
            GuiClr.Layout.Position(m_pSecond, x, m_pMinute.Top);

            // second text
            GuiClr.Layout.Position(m_pSecondLabel, m_pSecond.Right, GuiClr.Layout.VCenter(m_pSecondLabel, m_pSecond));

            // The control's width ends at the last visible label; fixing MinimumSize and the
            // height in MaximumSize lets the control only widen.
            x = ((m_pSecond.Visible) ? m_pSecondLabel.Right : m_pMinuteLabel.Right);

            this.Size = new Size(x, m_pMinute.Height);

            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(GuiClr.Layout.s_maxWindowSize, this.Size.Height);
        }
        #endregion

        #region Members

        private NumericUpDown m_pMinute;
        private Label m_pMinuteLabel;
        private NumericUpDown m_pSecond;
        private Label m_pSecondLabel;

        /// <summary>
        /// Zero means whole seconds; otherwise fractions are shown and read back as milliseconds.
        /// </summary>
        private uint m_secondsDecimalPlaces;

        /// <summary>
        /// Bounds applied by the TimeSpan setter and by the validation and change handlers.
        /// </summary>
        private TimeSpan m_maximum;
        private TimeSpan m_minimum;
        #endregion
    }
}
