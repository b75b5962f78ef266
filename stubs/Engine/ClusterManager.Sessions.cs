// Stand-in for the native client engine's login-session list (the engine is a host program that is
// not rebuilt here; see README and ClusterManager.cs). The engine reported the sessions each
// logged-in site's server knew to the catalog's login-session store. This stand-in reports the
// sessions the server stand-in starts with, from the same site file's "loginSessions" list
// ({ "id", "user", "computer", "clientType", "loginTime" } each), and this client's own session,
// on a login; a logout takes them out, and a session forced out (LoginManager.ForceLogout, which
// asks the server) leaves the list.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private void OnSiteSessionsLoginChanged_(ClusterGid clusterGid, JObject site, bool bIsLoggedIn)
        {
            if (!bIsLoggedIn)
            {
                Catalog_.RemoveLoginSessions_(Catalog_.GetLoginSessions(clusterGid).Select(s => s.Id).ToList());
                return;
            }

            var sessions = new List<LoginSessionInfo>();
            lock (site)
            {
                foreach (JToken s in (site["loginSessions"] as JArray) ?? new JArray())
                {
                    ClientType type;
                    Enum.TryParse((string)s["clientType"], out type);
                    sessions.Add(new LoginSessionInfo(new LoginSessionGid(new EagleCs.Uuid((Guid)s["id"]), clusterGid), (string)s["user"], (string)s["computer"], (DateTime)s["loginTime"], type, false));
                }
            }
            ILoginSessionInfo own = m_loginManager?.GetLoginSessionInfo(clusterGid);
            if (own != null)
                sessions.Add(new LoginSessionInfo(own.Id, own.UserName, own.ComputerName, own.LoginTime, own.TypeOfClient, true));
            Catalog_.ReportLoginSessions_(sessions);
        }

        /// <summary>
        /// A session the server ended on this client's request (LoginManager.ForceLogout): it
        /// leaves the catalog's list, and the site's list when it came from there.
        /// </summary>
        internal static void OnSessionLoggedOut_(LoginSessionGid sessionId)
        {
            ClusterManager manager = GuiManagerBase.Instance?.ClusterManager;
            JObject site;
            if (manager == null)
                return;
            lock (manager.m_sites)
                manager.m_sites.TryGetValue(sessionId.ToClusterGid, out site);
            if (site != null)
            {
                lock (site)
                {
                    JToken known = ((site["loginSessions"] as JArray) ?? new JArray()).FirstOrDefault(s => string.Equals((string)s["id"], sessionId.UuidString(), StringComparison.OrdinalIgnoreCase));
                    known?.Remove();
                }
            }
            Catalog_.RemoveLoginSessions_(new List<LoginSessionGid> { sessionId });
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Reports sessions to the login-session store: new ones as added, known ones as updated.
        /// </summary>
        internal void ReportLoginSessions_(IEnumerable<LoginSessionInfo> sessions)
        {
            Report_(m_loginSessionInfos.Notify.Invoke, sessions, s => GetLoginSession(s.Id) != null, new List<LoginSessionGid>());
        }

        internal void RemoveLoginSessions_(List<LoginSessionGid> sessions)
        {
            m_loginSessionInfos.Notify(new List<LoginSessionInfo>(), new List<LoginSessionInfo>(), new List<LoginSessionInfo>(), sessions);
        }
    }

    public partial class LoginSessionInfo
    {
        internal LoginSessionInfo(LoginSessionGid id, string userName, string computerName, DateTime loginTime, ClientType clientType, bool bIsLocalSession)
        {
            m_id = id;
            m_userName = userName;
            m_userDomainName = string.Empty;
            m_computerName = computerName;
            m_loginTime = loginTime;
            m_clientType = clientType;
            m_isLocalSession = bIsLocalSession;
            m_isAvailable = true;
            m_groupGids = new List<GroupGid>();
        }
    }
}
