using System;
using System.Windows.Threading;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Holds a flag up for a while after each pulse: a pulse comes from Pulse() or from the input
    /// manager's InputActive, and the flag drops when no pulse came for the hold time.
    /// </summary>
    public class EventPulseHolder : ProxyBase
    {
        private readonly DispatcherTimer m_timer;
        private bool m_bIsHeld;

        public EventPulseHolder(TimeSpan holdTime, IInputManager inputManager)
        {
            m_timer = new DispatcherTimer { Interval = holdTime };
            m_timer.Tick += OnTimerTick_;

            if (inputManager != null)
            {
                inputManager.InputActive += (sender, args) => Pulse();
            }
        }

        public bool IsHeld
        {
            get { return m_bIsHeld; }
            private set { SetValue_(ref m_bIsHeld, value, nameof(IsHeld)); }
        }

        /// <summary>
        /// Raises the flag and starts the hold time again.
        /// </summary>
        public void Pulse()
        {
            m_timer.Stop();
            IsHeld = true;
            m_timer.Start();
        }

        private void OnTimerTick_(object sender, EventArgs e)
        {
            m_timer.Stop();
            IsHeld = false;
        }
    }
}
