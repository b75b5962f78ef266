using Eagle;
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    public partial class ServerLoginInfo_t : IDisposable
    {
        /// <summary>
        /// Native pointer; the instance does not manage the memory it points to.
        /// </summary>
        public unsafe Uuid* pServerUuid;
        public string username, password, newPassword;

        public bool bSingleSignOn;
        /// <summary>
        /// List of session IDs to logout from.
        /// </summary>
        public List<uint> sessionsToLogout;

        /// <summary>
        /// Delegates to a Dispose(bool) overload defined in another part of this partial class.
        /// </summary>
        /// <summary>
        /// The server id is not owned and the rest is managed, so there is nothing to release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
