using System;
using System.Drawing;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// One handle of a TrackBarHost: its value while it moves, the value last committed (on
    /// release or by the keyboard), and where the host last drew it.
    /// </summary>
    public class TrackBarGripper
    {
        private double m_value;
        private double m_committedValue;

        /// <summary>
        /// Raised when a notifying SetValue changes the value.
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Raised when a notifying SetValue commits a value.
        /// </summary>
        public event EventHandler ValueCommitted;

        public double Value => m_value;

        public double CommittedValue => m_committedValue;

        public Rectangle Bounds { get; set; }

        public void SetValue(double value, bool bCommitted, bool bNotify)
        {
            bool bChanged = m_value != value;
            m_value = value;
            if (bCommitted)
                m_committedValue = value;

            if (bNotify)
            {
                if (bChanged)
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                if (bCommitted)
                    ValueCommitted?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
