/*
 * Tracks the intercom calls that are ringing or in progress and decides between them. The
 * constructor subscribes to the GUI manager's VideoIntercom notification, and each notification
 * from a new device becomes a VideoIntercomSession added to the shared list. Sessions call
 * AnswerCallRequest, IgnoreCallRequest or HangUpCallRequest before changing their own state, and a
 * false return stops them. Dispose disposes every listed session, nulls the list and unsubscribes.
 */
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.ImagePanel;

namespace GuiClr.ViewWindow
{
    public class VideoIntercomController : IVideoIntercomController
    {
        private IVideoIntercomFactory m_videoIntercomFactory;
        private List<IVideoIntercomSession> m_activeVideoIntercoms;
        private GuiManager m_guiManager;

        /// <summary>
        /// Null arguments fall back to a new VideoIntercomFactory and the GuiManager.Instance
        /// singleton.
        /// </summary>
        public VideoIntercomController(IVideoIntercomFactory factory = null, GuiManager guiManager = null)
        {
            m_videoIntercomFactory = factory ?? new VideoIntercomFactory();
            
            if (guiManager == null)
            {
                guiManager = GuiManager.Instance;
            }
            m_guiManager = guiManager;
            m_guiManager.NotificationManager.VideoIntercom += OnOpenVideoIntercom_;

            m_activeVideoIntercoms = new List<IVideoIntercomSession>();
        }

        public List<IVideoIntercomSession> ActiveVideoIntercoms
        {
            get { return m_activeVideoIntercoms; }
        }

        public void RemoveVideoIntercomSession(IVideoIntercomSession session)
        {
            if (session != null)
            {
                m_activeVideoIntercoms.Remove(session);
            }
        }

        public bool AnswerCallRequest(IVideoIntercomSession requestingSession)
        {
            // Only a session still in the list may answer; any other session on call is hung up
            // first, so at most one session shows the on-call overlay.
            if (!m_activeVideoIntercoms.Contains(requestingSession))
            {
                return false;
            }

            HangUpCurrentCall_();

            return true;
        }

        public bool IgnoreCallRequest(IVideoIntercomSession requestingSession)
        {
            if (!m_activeVideoIntercoms.Contains(requestingSession))
            {
                return false;
            }

            m_activeVideoIntercoms.Remove(requestingSession);

            // Audio input goes to the first remaining session only when nobody is on call and at
            // least one session still rings; with a call in progress, no channel is reassigned.
            if (  !m_activeVideoIntercoms.Any(session => session.VideoIntercomOverlay is VideoIntercomOnCallOverlay)
               && m_activeVideoIntercoms.Any(session => session.VideoIntercomOverlay is VideoIntercomRingingOverlay))
            {
                m_activeVideoIntercoms.First().OpenAudioInputChannel();
            }

            return true;
        }

        public bool HangUpCallRequest(IVideoIntercomSession requestingSession)
        {
            if (!m_activeVideoIntercoms.Contains(requestingSession))
            {
                return false;
            }

            m_activeVideoIntercoms.Remove(requestingSession);

            if (m_activeVideoIntercoms.Any())
            {
                m_activeVideoIntercoms.First().OpenAudioInputChannel();
            }

            return true;
        }

        public void Dispose()
        {
            m_activeVideoIntercoms.ForEach(item => item.Dispose());
            m_activeVideoIntercoms = null;
            m_guiManager.NotificationManager.VideoIntercom -= OnOpenVideoIntercom_;
        }

        private void OnOpenVideoIntercom_(DeviceGid callingDevice)
        {
            if (callingDevice == null)
            {
                return;
            }

            // Both privileges are required; missing either one drops the notification without
            // creating a session.
            if (!m_guiManager.PermissionsManager.IsAllowed(Privilege.ViewDevice)
             || !m_guiManager.PermissionsManager.IsAllowed(Privilege.ViewAllDevices))
            {
                return;
            }

            if (m_activeVideoIntercoms.Any(session => session.Device == callingDevice))
            {
                return;
            }

            var newSession = new VideoIntercomSession(this, callingDevice, m_videoIntercomFactory);

            // A null panel means the factory found no slot with a parent window, so the session is
            // discarded without being listed.
            if (newSession.ImagePanel == null)
            {
                return;
            }

            m_activeVideoIntercoms.Add(newSession);

            // Example: if A is on call and B rings, B stays without audio input; if nothing is on
            // call, B gets audio input even when other sessions are also ringing.
            if (!m_activeVideoIntercoms.Any(session => session.VideoIntercomOverlay is VideoIntercomOnCallOverlay))
            {
                newSession.OpenAudioInputChannel();
            }
        }
        
        private void HangUpCurrentCall_()
        {
            var currentOnCallSession = m_activeVideoIntercoms.SingleOrDefault(session => session.VideoIntercomOverlay is VideoIntercomOnCallOverlay);
            if (currentOnCallSession != null )
            {
                // HangUpCall goes through HangUpCallRequest, which removes the session and passes
                // audio input to the first remaining one, and then disposes it.
                currentOnCallSession.HangUpCall();
                currentOnCallSession.Dispose();
                m_activeVideoIntercoms.Remove(currentOnCallSession);
            }
        }
    }
}
