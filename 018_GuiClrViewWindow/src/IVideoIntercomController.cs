/*
 * Disposable controller for video intercom sessions: it answers, ignores or hangs up a requesting
 * session, each returning a bool, and removes sessions.
 */
using GuiClr.ImagePanel;
using System;

namespace GuiClr.ViewWindow
{
    public interface IVideoIntercomController : IDisposable
    {
        void RemoveVideoIntercomSession(IVideoIntercomSession session);
        bool AnswerCallRequest(IVideoIntercomSession requestingSession);
        bool IgnoreCallRequest(IVideoIntercomSession requestingSession);
        bool HangUpCallRequest(IVideoIntercomSession requestingSession);
    }
}
