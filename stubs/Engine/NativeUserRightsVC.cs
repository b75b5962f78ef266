// Stand-in for the native client engine's user rights view controller, the base of 023's
// GuiClr.App.UserRightsVC (the engine is a host program that is not rebuilt here; see README). The
// engine tracked, per server, the signed-in user's rights and the login state and called back on
// changes; the stand-in has no server sessions, so it grants no permission, has no server waiting
// for authentication and raises no callback.
namespace GuiClr.App
{
    public class NativeUserRightsVC : System.IDisposable
    {
        /// <summary>
        /// The engine subscribed to its servers' sessions here; the stand-in has none.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// No server session has signed a user in, so no permission is granted.
        /// </summary>
        public bool IsAllowed(Permission_t permission)
        {
            return false;
        }

        /// <summary>
        /// Asks each server that is not signed in whether it requires authentication; with no
        /// server sessions there is none to ask.
        /// </summary>
        public void QueryAllUnauthenticatedServers()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// The engine's accessors to a server status record and its server. The stand-in makes no
        /// such record (it has no server sessions), so nothing reaches them.
        /// </summary>
        protected static class Globals
        {
            public static unsafe server_status_t* GetServer(server_status_t* pServerStatus)
            {
                throw new System.NotSupportedException("The engine stand-in has no server status records.");
            }

            public static unsafe Eagle.Uuid* GetUuid(server_status_t* pServer)
            {
                throw new System.NotSupportedException("The engine stand-in has no server status records.");
            }
        }
    }
}
