/*
 * Drives two one-shot countdowns for the appearance search overview screen: a short long-loading
 * notice and a longer overall timeout, both read from configuration when the object is
 * constructed. Start begins both countdowns and Stop halts both. Each timer raises its own event
 * once when its interval passes. Dispose stops the timers and detaches the handlers before
 * disposing them.
 */
namespace GuiClr.Search
{
    using System;
    using System.Timers;

    using GuiClr;
    using Configs;
    using App;

    /// <summary> Class that holds and manages Timers for the AppSearch Overview Screen </summary>
    public class AppearanceSearchOverviewTimer : IDisposable
    {
        public event VoidHandler LongLoadingElapsed;
        public event VoidHandler TimedOutElapsed;

        public AppearanceSearchOverviewTimer()
        {
            m_longLoadingTimer = new Timer();
            m_timeOutTimer = new Timer();

            // The long-loading value is used as seconds and the timeout value as minutes. A value
            // of zero or below falls back to 10 seconds and 5 minutes respectively.
            int searchLongTimeoutMinute = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(
                ConfigItemNames.TimebarLongLoadingTimerSeconds);
            int searchTimeoutMinute =
                GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.TimebarLongLoadingTimeOutMin);

            if (searchLongTimeoutMinute <= 0)
            {
                searchLongTimeoutMinute = 10;
            }

            if (searchTimeoutMinute <= 0)
            {
                searchTimeoutMinute = 5;
            }

            m_longLoadingTimer.Interval =
                TimeSpan.FromSeconds(searchLongTimeoutMinute).TotalMilliseconds;
            // With AutoReset false, each timer fires once per Start and then stays stopped until
            // Start is called again.
            m_longLoadingTimer.AutoReset = false;
            m_longLoadingTimer.Elapsed += LongLoadingTimerOnElapsed_;

            m_timeOutTimer.Interval =
                TimeSpan.FromMinutes(searchTimeoutMinute).
                    TotalMilliseconds;
            m_timeOutTimer.AutoReset = false;
            m_timeOutTimer.Elapsed += TimeOutTimerOnElapsed_;
        }

        /// <summary>
        /// Stopping first keeps a pending interval from firing while the handlers are being
        /// detached.
        /// </summary>
        public void Dispose()
        {
            Stop();
            m_longLoadingTimer.Elapsed -= LongLoadingTimerOnElapsed_;
            m_timeOutTimer.Elapsed -= TimeOutTimerOnElapsed_;
            m_timeOutTimer.Dispose();
            m_longLoadingTimer.Dispose();
        }

        #region control methods

        /// <summary> Starts both timers</summary>
        public void Start()
        {
            m_longLoadingTimer.Start();
            m_timeOutTimer.Start();
        }

        /// <summary> Stops both timers</summary>
        public void Stop()
        {
            m_longLoadingTimer.Stop();
            m_timeOutTimer.Stop();
        }
        #endregion

        /// <summary>
        /// Elapsed comes from System.Timers.Timer, which runs handlers on a thread-pool thread when
        /// it has no synchronizing object, so subscribers to either event are called off the UI
        /// thread.
        /// </summary>
        private void TimeOutTimerOnElapsed_(object sender, ElapsedEventArgs e)
        {
            if (TimedOutElapsed != null)
            {
                TimedOutElapsed();
            }
        }

        private void LongLoadingTimerOnElapsed_(object sender, ElapsedEventArgs e)
        {
            if (LongLoadingElapsed != null)
            {
                LongLoadingElapsed();
            }
        }

        #region private members

        private readonly Timer m_longLoadingTimer; 
        private readonly Timer m_timeOutTimer;
        #endregion
    }
}
