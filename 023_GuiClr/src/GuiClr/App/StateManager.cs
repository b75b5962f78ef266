/*
 * Holds UI-wide state: the zoom state with its change notification, the auto-contrast flag and
 * PtzVelocity. Construction subscribes to the static SystemEvents.TimeChanged and Dispose
 * unsubscribes. Until then the static event keeps the instance reachable. On a system time change
 * the handler clears the current culture's cached data and Eagle.UI's cache before raising
 * SystemTimeChanged, so subscribers read refreshed values.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

using EagleClr;
using GuiClr.App;

namespace GuiClr.App
{
    public class StateManager : IStateManager, IDisposable
    {
        public StateManager()
        {
            this.Construct_();
        }

        /// <summary>
        /// Subscribers are kept in m_zoomStateChanged instead of a delegate field, so its Raise
        /// decides how they are called.
        /// </summary>
        virtual public event ZoomStateHandler ZoomStateChanged
        {
            add { m_zoomStateChanged.Add(value); }
            remove { m_zoomStateChanged.Remove(value); }
        }

        virtual public void SetZoomState(ZoomState_t newZoomState)
        {
            ZoomState_t oldZoomState = m_zoomState;
            m_zoomState = newZoomState;
            // Raises even when the state is unchanged; going from zoomStateNone to a new state X
            // passes (zoomStateNone, X).
            m_zoomStateChanged.Raise(oldZoomState, newZoomState);
        }

        virtual public ZoomState_t GetZoomState()
        {
            return m_zoomState;
        }

        virtual public bool IsAutoContrastEnabled
        {
            get { return m_bIsAutoContrastEnabled; }
            set { m_bIsAutoContrastEnabled = value; }
        }

        virtual public event VoidHandler SystemTimeChanged;
        virtual protected void raise_SystemTimeChanged()
        {
            if (SystemTimeChanged != null)
            {
                SystemTimeChanged();
            }
            return;
        }

        virtual public float PtzVelocity
        {
            get { return m_ptzVelocity; }
            set { m_ptzVelocity = value; }
        }

        private readonly WeakEvent<ZoomStateHandler, ZoomState_t, ZoomState_t> m_zoomStateChanged = new WeakEvent<ZoomStateHandler, ZoomState_t, ZoomState_t>();
        private ZoomState_t m_zoomState;
        private uint m_imagePanelOverlays;

        private bool m_bIsAutoContrastEnabled = false;
        /// <summary>
        /// PtzVelocity starts at 0.5 until a caller sets it.
        /// </summary>
        private float m_ptzVelocity = 0.5f;

        private void Construct_()
        {
            m_zoomState = ZoomState_t.zoomStateNone;

            // Register for in-process system events
            Microsoft.Win32.SystemEvents.TimeChanged += OnSystemTimeChanged_;
        }

        private void Destruct_()
        {
            // Unregister for in-process system events
            Microsoft.Win32.SystemEvents.TimeChanged -= OnSystemTimeChanged_;
        }

        private void OnSystemTimeChanged_(object sender, EventArgs e)
        {
            CultureInfo ci = null;
            ci = System.Globalization.CultureInfo.CurrentCulture;
            if(ci != null)
            {
                // ClearCachedData drops cached culture and time-zone information, so later local
                // time and formatting reflect the new system settings.
                ci.ClearCachedData();
            }
            Eagle.UI.ClearCachedData();

            // Raised last, so handlers already see the cleared caches.
            raise_SystemTimeChanged();

            return;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Destruct_();
            }else {
                this.Destruct_();
            }
            return;
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            return;
        }
    }
}
