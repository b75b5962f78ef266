/*
 * Drives one intercom call from ringing to its end and reports each transition to the device. The
 * constructor gets a panel from the factory, binds itself as the overlay's data context and starts
 * a one-second timer. The timer refreshes the call clock and ignores the call once the configured
 * timeout passes unanswered. Answer, ignore and hang-up first ask the controller, then swap the
 * overlay, switch panel audio and send Start, Ignore or End through DeviceCmdManager. Whether End
 * is sent depends on the asynchronous answer reply, so the reply handler and hang-up share
 * m_bDeviceCallAnsweredResponseSuccessful and m_currentCallState.
 */
using System;
using GuiClr.App;
using GuiClr.ImagePanel;
using EagleClr;
using GuiClr.Configs;
using System.Windows.Threading;

namespace GuiClr.ViewWindow
{
    public class VideoIntercomSession : ProxyBase, IVideoIntercomSession
    {
        private static readonly Logger m_logger = new Logger("GuiClr.ViewWindow.VideoIntercomSession");

        /// <summary>
        /// Mirrors the three device call-state commands; UpdateDeviceCallState_ maps each value to
        /// one DeviceCmdManager call.
        /// </summary>
        public enum DeviceCallState
        {
            Start,
            Ignore,
            End
        };

        private DeviceGid m_device;
        private IVideoIntercomFactory m_videoIntercomFactory;
        private IVideoIntercomController m_videoIntercomController;
        private IVideoIntercomOverlay m_videoIntercomOverlay;
        private IImagePanel m_imagePanel;
        private Command m_answerCallRequestCommand;
        private Command m_ignoreCallRequestCommand;
        private Command m_hangUpCallRequestCommand;
        private Command m_toggleMuteCommand;
        private Command m_toggleChangeVolumeCommand;
        private DeviceCallState m_currentCallState = DeviceCallState.End;
        private DispatcherTimer m_callTime;
        private DateTime m_startTime;
        private DateTime m_answerTime;
        private string m_displayTime;
        private bool m_bCallAnswered;
        /// <summary>
        /// Set only by the device's reply to the Start command; it decides whether ending a call
        /// sends End at all.
        /// </summary>
        private bool m_bDeviceCallAnsweredResponseSuccessful;
        /// <summary>
        /// Read once per session, in seconds, when the field initializer runs.
        /// </summary>
        private int m_timeOut = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.VideoIntercomTimeOut_s);
        /// <summary>
        /// TimeSpan custom format with an escaped colon: 75 seconds renders as 01:15, and hours are
        /// not shown, so 1 h 2 min 3 s renders as 02:03.
        /// </summary>
        private const string k_timerFormat = "mm\\:ss";

        public VideoIntercomSession(IVideoIntercomController controller, DeviceGid device, IVideoIntercomFactory factory)
        {
            m_videoIntercomController = controller;

            m_device = device;
            m_videoIntercomFactory = factory;

            var ringingOverlay = new VideoIntercomRingingOverlay();
            // Every new session starts ringing; the controller uses this overlay type to tell
            // ringing sessions from the one on call.
            VideoIntercomOverlay = ringingOverlay;

            m_imagePanel = m_videoIntercomFactory.CreateVideoIntercomPanel(m_device);
            if (m_imagePanel != null)
            {
                // The Destroyed event lets a panel closed from the UI end the call through
                // RemoveVideoIntercomPanel_.
                m_imagePanel.Destroyed += RemoveVideoIntercomPanel_;
                m_imagePanel.VideoIntercomSession = this;
                m_imagePanel.VideoIntercomOverlayView.DataContext = this;
                m_imagePanel.ShouldShowAudioToolbars = false;
            }

            SetupOnCallTimer_();
            SetupCommands_();
        }

        public Command AnswerCallRequestCommand
        {
            get { return m_answerCallRequestCommand; }
        }

        public Command IgnoreCallRequestCommand
        {
            get { return m_ignoreCallRequestCommand; }
        }

        public Command HangUpCallRequestCommand
        {
            get { return m_hangUpCallRequestCommand; }
        }

        public Command ToggleMuteCommand
        {
            get { return m_toggleMuteCommand; }
        }

        private void ToggleMute_()
        {
            if (ImagePanel != null)
            {
                ImagePanel.ToggleAudioOutput();
            }
        }

        public Command ToggleChangeVolumeCommand
        {
            get { return m_toggleChangeVolumeCommand; }
        }

        private void ToggleChangeVolume_()
        {
            if (ImagePanel != null)
            {
                ImagePanel.ToggleAudioInput();
            }
        }

        public DeviceGid Device
        {
            get { return m_device; }
            private set { SetValue_(ref m_device, value, () => Device); }
        }

        public IVideoIntercomOverlay VideoIntercomOverlay
        {
            get { return m_videoIntercomOverlay; }
            private set { SetValue_(ref m_videoIntercomOverlay, value, () => VideoIntercomOverlay); }
        }

        public IImagePanel ImagePanel
        {
            get { return m_imagePanel; }
            private set { SetValue_(ref m_imagePanel, value, () => ImagePanel); }
        }

        public string DisplayTime
        {
            get { return m_displayTime; }
            private set { SetValue_(ref m_displayTime, value, () => DisplayTime); }
        }

        public void AnswerCall()
        {
            if (m_videoIntercomController == null)
            {
                return;
            }
            // The controller first hangs up any other active call; a false return means this
            // session is no longer listed, and nothing changes.
            if (m_videoIntercomController.AnswerCallRequest(this))
            {
                AnswerCall_();
            }
        }

        public void IgnoreCall()
        {
            if (m_videoIntercomController == null)
            {
                return;
            }
            // Dispose runs after the device is told Ignore; it closes the panel and stops the
            // timer.
            if (m_videoIntercomController.IgnoreCallRequest(this))
            {
                IgnoreCall_();
                Dispose();
            }
        }

        public void HangUpCall()
        {
            if (m_videoIntercomController == null)
            {
                return;
            }
            if (m_videoIntercomController.HangUpCallRequest(this))
            {
                HangUpCall_();
                Dispose();
            }
        }

        /// <summary>
        /// Called by the controller to give the audio input to this session while it rings.
        /// </summary>
        public void OpenAudioInputChannel()
        {
            ImagePanel.AudioInputEnabled = true;
        }

        private void AnswerCall_()
        {
            VideoIntercomOverlay = new VideoIntercomOnCallOverlay();
            
            m_bCallAnswered = true;
            ImagePanel.AudioInputEnabled = true;
            ImagePanel.AudioOutputEnabled = true;
            // The answer time is the zero point of DisplayTime; the immediate UpdateTimer_ shows
            // (00:00) before the first tick.
            m_answerTime = DateTime.Now;
            UpdateTimer_();

            m_currentCallState = DeviceCallState.Start;
            UpdateDeviceCallState_();
        }

        private void HangUpCall_()
        {
            VideoIntercomOverlay = null;
            ImagePanel.AudioInputEnabled = false;
            ImagePanel.AudioOutputEnabled = false;
            ImagePanel.ShouldShowAudioToolbars = true;

            m_currentCallState = DeviceCallState.End;
            // End is sent only if the device accepted Start; if the reply is still pending,
            // OnDeviceAnswerCallResult_ sends End when it arrives, because the state is already
            // End.
            if (m_bDeviceCallAnsweredResponseSuccessful)
            {
                UpdateDeviceCallState_();
                m_bDeviceCallAnsweredResponseSuccessful = false;
            }
        }

        private void IgnoreCall_()
        {
            VideoIntercomOverlay = null;
            ImagePanel.AudioInputEnabled = false;
            ImagePanel.ShouldShowAudioToolbars = true;
            m_currentCallState = DeviceCallState.Ignore;
            UpdateDeviceCallState_();
        }

        public void Dispose()
        {
            if (m_callTime != null)
            {
                m_callTime.Stop();
                m_callTime.Tick -= Tick_;
                m_callTime = null;
            }
            if (m_imagePanel != null)
            {
                // Unsubscribing before Close means the Destroyed handler does not run for a panel
                // the session closes itself.
                m_imagePanel.Destroyed -= RemoveVideoIntercomPanel_;
                m_imagePanel.Close();
                m_imagePanel = null;
            }

            m_videoIntercomOverlay = null;
            m_videoIntercomController = null;
            m_videoIntercomFactory = null;
        }

        /// <summary>
        /// Runs when the panel is destroyed from outside: a call the device confirmed is reported
        /// as End, anything else, including a call still ringing, as Ignore, and the session leaves
        /// the controller's list.
        /// </summary>
        private void RemoveVideoIntercomPanel_(IChildPanel childPanel)
        {
            if (m_bDeviceCallAnsweredResponseSuccessful)
            {
                m_currentCallState = DeviceCallState.End;
            }
            else
            {
                m_currentCallState = DeviceCallState.Ignore;
            }
            UpdateDeviceCallState_();

            m_videoIntercomController.RemoveVideoIntercomSession(this);

            m_callTime.Stop();
            m_callTime.Tick -= Tick_;
            m_callTime = null;

            m_imagePanel = null;
            m_videoIntercomOverlay = null;
            m_videoIntercomController = null;
            m_videoIntercomFactory = null;
        }

        private void SetupOnCallTimer_()
        {
            m_callTime = new DispatcherTimer();
            // One-second ticks set the resolution of the mm:ss clock and let the timeout fire up
            // to a second late.
            m_callTime.Interval = new TimeSpan(0, 0, 1);
            m_callTime.Tick += Tick_;
            m_callTime.Start();

            m_startTime = DateTime.Now;
        }

        private void Tick_(object sender, EventArgs e)
        {
            UpdateTimer_();
            CheckTimeOut_();
        }

        private void UpdateTimer_()
        {
            DisplayTime = "(" + (DateTime.Now - m_answerTime).ToString(k_timerFormat) + ")";
        }

        private void CheckTimeOut_()
        {
            // Once answered, the call never times out; only hang-up ends it.
            if (m_bCallAnswered)
            {
                return;
            }

            // Example: with a timeout of 30, a call ringing since t is ignored on the first tick
            // after t+30 s, normally the 31st; IgnoreCall also disposes the session, which stops
            // the timer.
            if ((DateTime.Now - m_startTime).TotalSeconds > m_timeOut)
            {
                IgnoreCall();
            }
        }

        private void SetupCommands_()
        {
            m_answerCallRequestCommand = new Command(AnswerCall);
            m_ignoreCallRequestCommand = new Command(IgnoreCall);
            m_hangUpCallRequestCommand = new Command(HangUpCall);
            m_toggleMuteCommand = new Command(ToggleMute_);
            m_toggleChangeVolumeCommand = new Command(ToggleChangeVolume_);
        }

        private void UpdateDeviceCallState_()
        {
            // Without a device there is nothing to address, so no command is sent.
            if (m_device == null)
            {
                return;
            }

            // Call-state commands go to the root device, not to the device id the panel streams.
            var selectedRootDevice = m_device.ToRootDeviceGid;
            switch (m_currentCallState)
            {
                case DeviceCallState.Start:
                    WriteDebugLog_("Start");

                    // Only Start waits for a reply; its callback decides whether a later End must
                    // be sent.
                    GuiManager.Instance.DeviceCmdManager.SetDeviceCallStateStart(
                        selectedRootDevice, 
                        e => OnDeviceAnswerCallResult_((Error)e));
                    break;

                case DeviceCallState.Ignore:
                    WriteDebugLog_("Ignore");
                    GuiManager.Instance.DeviceCmdManager.SetDeviceCallStateIgnore(selectedRootDevice);
                    break;

                case DeviceCallState.End:
                    WriteDebugLog_("End");
                    GuiManager.Instance.DeviceCmdManager.SetDeviceCallStateEnded(selectedRootDevice);
                    break;
                
                default:
                    break;
            }
        }

        private void OnDeviceAnswerCallResult_(Error error)
        {
            // Any error other than SUCCESS counts as a failed answer, which keeps End from being
            // sent later.
            m_bDeviceCallAnsweredResponseSuccessful = (error == Error.SUCCESS);

            m_logger.Debug("Setting device call state to ANSWER on {0} result: {1}",
                m_device.DeviceIdString, m_bDeviceCallAnsweredResponseSuccessful ? "SUCCESS" : "FAILED");

            // Hang-up happened while Start was in flight, so HangUpCall_ skipped End; it is sent
            // now, and the flag is cleared so it is not sent twice.
            if (m_currentCallState == DeviceCallState.End && m_bDeviceCallAnsweredResponseSuccessful)
            {
                m_logger.Debug("Setting device call state to ANSWER sucess on {0}, but state changed while waiting for response.",
                    m_device.DeviceIdString);

                UpdateDeviceCallState_();
                m_bDeviceCallAnsweredResponseSuccessful = false;
            }
        }

        private void WriteDebugLog_(string callState)
        {
            m_logger.Debug("Setting device call state on {0} with new state: {1}", m_device.DeviceIdString, callState);
        }
    }
}
