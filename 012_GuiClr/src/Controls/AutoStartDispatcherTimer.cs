/*
 * Wraps a DispatcherTimer that runs only while handlers are attached. The + operator subscribes a
 * handler and starts the timer on the first one. The - operator unsubscribes and stops the timer
 * when the count returns to zero. The Tick event routes through both operators.
 */
#region Using Directives

using System;
using System.Windows.Threading;

#endregion

namespace GuiClr.Controls
{
    public class AutoStartDispatcherTimer : IDisposable
    {
        /// <summary>
        /// Number of attached handlers; the timer starts only on the step from 0 to 1 and stops on
        /// the step from 1 to 0.
        /// </summary>
        int m_numHandlers;
        DispatcherTimer m_timer;

        public AutoStartDispatcherTimer(DispatcherPriority priority, TimeSpan interval)
        {
            m_timer = new DispatcherTimer(priority);
            m_timer.Interval = interval;
        }

        /// <summary>
        /// Stops the timer but leaves the handlers attached.
        /// </summary>
        public void Dispose()
        {
            m_timer.Stop();
        }

        /// <summary>
        /// The tick as an event (029's render panel): adding and removing a handler start and stop
        /// the timer as the operators do.
        /// </summary>
        public event EventHandler Tick
        {
            add { _ = this + value; }
            remove { _ = this - value; }
        }

        public static AutoStartDispatcherTimer operator +(AutoStartDispatcherTimer timer, EventHandler handler)
        {
            timer.m_timer.Tick += handler;
            ++timer.m_numHandlers;
            if (timer.m_numHandlers == 1)
            {
                timer.m_timer.Start();
            }
            return timer;
        }

        public static AutoStartDispatcherTimer operator -(AutoStartDispatcherTimer timer, EventHandler handler)
        {
            timer.m_timer.Tick -= handler;
            // A removal at count zero still detaches the handler but cannot push the count below
            // zero.
            if (timer.m_numHandlers <= 0)
            {
                return timer;
            }

            --timer.m_numHandlers;
            if (timer.m_numHandlers == 0)
            {
                timer.m_timer.Stop();
            }

            return timer;
        }
    }
}
