/*
 * Tracks continuous pan, tilt and zoom speeds for one device and sends them through the
 * DeviceCmdManager. It keeps at most one ContinuousPtz request waiting for a reply at a time. Each
 * setter stores its values and calls Update_. Update_ sends at once when the moving or stopped
 * status flips or no reply is pending; otherwise it only marks a command as queued. The reply
 * handler clears the pending flag and sends the newest values if one is queued. TimedZoom zeroes
 * the zoom with a DispatcherTimer, and FovPanTiltZoom sends a one-off relative field-of-view move.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Threading;
using GuiClr.App;
using GuiClr.Configs;
using MechanicalPtz = GuiClr.ImagePanel.MechanicalPtz;
using VidGid = GuiClr.App.DeviceGid;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Manager/state for a dragable UI element on imagepanels which allows mechanical PTZ control of a VE device.
    /// </summary>
    public class MechanicalPtzState : IDisposable
    {
        #region Construction/destruction

        public MechanicalPtzState(VidGid device)
        {
            m_device = device;
            m_zoomTimer.Tick += new EventHandler(ZoomTimerTick_);
        }

        public void Dispose()
        {
        }

        #endregion

        #region MechanicalPtz.IPanTilt implementation

        public void ContinuousPanTilt(float pan, float tilt)
        {
            // Repeating the same pan and tilt sends nothing.
            if (m_pan == pan && m_tilt == tilt)
                return;

            if (ms_bPrintPtCommandsToConsole)
                Console.Error.WriteLine("P: {0}, T:{1}", pan, tilt);

            m_pan = pan;
            m_tilt = tilt;

            Update_();
        }

        public void ContinuousZoom(float zoom)
        {
            // Any continuous zoom call cancels a running timed zoom, so the timer cannot zero the
            // new value later.
            m_zoomTimer.Stop();

            if (m_zoom == zoom)
                return;

            m_zoom = zoom;

            Update_();
        }

        public void TimedZoom(float zoom, uint milliseconds)
        {
            m_zoomTimer.Stop();
            // When the interval ends, ZoomTimerTick_ sets zoom back to zero and sends the change.
            m_zoomTimer.Interval = TimeSpan.FromMilliseconds(milliseconds);
            m_zoomTimer.Start();

            m_zoom = zoom;
            Update_();
        }

        public void FovPanTiltZoom(Rect roi)
        {
            if (GuiManager.Instance.DeviceCmdManager != null)
                GuiManager.Instance.DeviceCmdManager.RelativeFovPtz(
                    m_device, (float)roi.Left, (float)roi.Top, (float)roi.Right, (float)roi.Bottom);

            // Only resets the stored speeds and the active flag; no stop command is sent from
            // here.
            ClearContinuousPtz_();
        }

        public MechanicalPtz.PtzCaps PtzCapabilities
        {
            get { return m_ptzCapabilities; }
            set
            {
                m_ptzCapabilities = value;
            }
        }

        #endregion

        #region Private methods

        private void ClearContinuousPtz_()
        {
            m_pan = 0.0f;
            m_tilt = 0.0f;
            m_zoom = 0.0f;
            m_bActive = false;
        }

        private void Update_()
        {
            // Update activeness even if !active, in case we don't hit the next branch.
            // It won't be active in this case, but it shouldn't matter ('k_minDiff' ensures it won't go inactive->active).
            if (UpdateActive_() || !m_bResponsePending)
            {
                m_bCommandQueued = false;
                DoUpdate_();
            }
            else
            {
                m_bCommandQueued = true;
            }
        }

        private void DoUpdate_()
        {
            ms_logger.Debug("Updating PTZ:   p: {0}   t: {1}   z: {2}", m_pan, m_tilt, m_zoom);

            if (GuiManager.Instance.DeviceCmdManager != null)
            {
                // Only ContinuousPtz sets the pending flag; the stop command is sent without
                // waiting for a reply.
                if ( m_bActive)
                {
                    // A new stopwatch for each request, closed over by the reply handler to log
                    // the round-trip time.
                    Stopwatch sw = new Stopwatch();
                    sw.Start();

                    ErrorHandler responseHandler = (error) => 
                    {
                        HandleDeviceCmdResponse_(error, sw);
                    };
                    GuiManager.Instance.DeviceCmdManager.ContinuousPtz(
                        m_device, m_pan, m_tilt, m_zoom, true, true, true, responseHandler, true );

                    m_bResponsePending = true;
                }
                else
                {
                    GuiManager.Instance.DeviceCmdManager.StopContinuousPtz(m_device);
                }
            }
        }

        /// <summary>
        /// Returns true if activeness changed.
        /// </summary>
        private bool UpdateActive_()
        {
            // Any axis above the threshold counts as moving. Example: pan 0.00005 with tilt and
            // zoom at 0 is below 0.00008, so the camera is treated as stopped.
            bool bNewActive = Math.Abs(m_pan) > k_minDiff ||
                              Math.Abs(m_tilt) > k_minDiff ||
                              Math.Abs(m_zoom) > k_minDiff;
            if (bNewActive != m_bActive)
            {
                m_bActive = bNewActive;
                return true;
            }
            return false;
        }

        private void HandleDeviceCmdResponse_(int error, Stopwatch sw)
        {
            m_bResponsePending = false;

            ms_logger.Debug("PTZ response from server took {0} ms", sw.ElapsedMilliseconds);

            // Only the newest values are sent after a reply; speeds set in between replace one
            // another rather than queueing.
            if (m_bCommandQueued)
                Update_();
        }

        private void ZoomTimerTick_(object Sender, EventArgs e)
        {
            m_zoomTimer.Stop();

            // Goes through Update_, so if pan and tilt are also zero the state turns inactive and
            // a stop is sent.
            m_zoom = 0.0f;

            Update_();
        }
        #endregion

        #region Implementation data

        private static readonly EagleClr.Logger ms_logger =
            new EagleClr.Logger("GuiClr.ImagePanel.MechanicalPtzState");

        /// <summary>
        /// Read once when the type loads, so a config change has no effect until restart.
        /// </summary>
        private static readonly bool ms_bPrintPtCommandsToConsole =
            GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.PrintPanTiltCommandsToConsole);

        private bool m_bActive = false;
        private bool m_bResponsePending = false; 
        private bool m_bCommandQueued = false;

        private DispatcherTimer m_zoomTimer = new DispatcherTimer();

        // New PTZ command variables.
        private float m_pan = 0.0f;
        private float m_tilt = 0.0f;
        private float m_zoom = 0.0f;

        private MechanicalPtz.PtzCaps m_ptzCapabilities;

        /// <summary>
        /// If any command has a magnitude of less than this, it is zero.
        /// </summary>
        private const float k_minDiff = 0.000080f;

        private readonly VidGid m_device;

        #endregion // data
    } // end of class MechanicalPtzState
} // end of namespace GuiClr.ImagePanel
