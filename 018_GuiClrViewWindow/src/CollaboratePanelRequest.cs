using System.Collections.Generic;
using System.Linq;

namespace GuiClr.ViewWindow
{
    /// <summary>Describes how to present the Collaborate panel within GuiClr.</summary>
    public class CollaboratePanelRequest
    {
        /// <summary>Constructor</summary>
        /// <param name="sessions">Session storage. Must be filled in with at least one LoginSession</param>
        public CollaboratePanelRequest(IEnumerable<LoginSession> sessions)
        {
            // The sequence is kept as given, not copied, so a lazy sequence is re-enumerated on
            // each use.
            m_sessions = sessions;

            // An empty sequence leaves no selected session (null), which breaks the at-least-one
            // rule in the constructor's contract.
            SelectedLoginSession = m_sessions.FirstOrDefault();
        }

        public IEnumerable<LoginSession> LoginSessions => m_sessions;

        /// <summary>The selected session if there is more than one. Defaults to first session.</summary>
        public LoginSession SelectedLoginSession { get; set; }

        private readonly IEnumerable<LoginSession> m_sessions;
    }
}
