using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CmnClient.Login;
using EagleClr;
using EagleCs;
using Uuid = EagleCs.Uuid;
using Exception = System.Exception;

namespace GuiClr.App
{
    /// <summary>
    /// Logs in to each site's cluster through its login server's Login service (037 over PbRpc):
    /// Initiate, Authenticate with the password proof the server's scheme asks for, Finalize. One
    /// session is kept per cluster; the results and state changes are raised on the caller's
    /// synchronization context.
    /// </summary>
    public class LoginManager : ILoginManager, IDisposable
    {
        private static readonly Logger m_logger = new Logger("GuiClr.App.LoginManager");
        private readonly Dictionary<ClusterGid, ClusterSession> m_sessions = new Dictionary<ClusterGid, ClusterSession>();
        private readonly Uuid m_clientId;

        /// <summary>
        /// A cluster's session, as the RPC clients (IRpcLoginInfo) and the session lists
        /// (ILoginSessionInfo) read it.
        /// </summary>
        private class ClusterSession : ILoginSessionInfo, IRpcLoginInfo
        {
            public ClusterGid ClusterId;
            public ServerGid LoginServerId;
            public Func<byte[], RpcClientProxy> Proxy;
            public CmnClient.Login.Session Session;

            public string Username { get; set; }
            public string Password { get; set; }
            public string SessionToken { get { return BitConverter.ToString(Session.sessionToken).Replace("-", ""); } }
            public byte[] SessionTokenBytes { get { return Session.sessionToken; } }

            public LoginSessionGid Id { get; set; }
            public UserGid UserId { get; set; }
            public String UserName { get { return Username; } }
            public String UserDomainName { get { return String.Empty; } }
            public String ComputerName { get { return Environment.MachineName; } }
            public DateTime LoginTime { get; set; }
            public Boolean IsLocalSession { get { return true; } }
            public Boolean IsAvailable { get { return true; } }
            public ClientType TypeOfClient { get { return ClientType.Client; } }
            public Boolean IsDualAuthRequired { get { return false; } }
            public Boolean IsDualAuthorized { get { return false; } }
            public String DualAuthUsername { get { return String.Empty; } }
            public Boolean IsEoEligible { get { return false; } }
            public Boolean IsEoEnabled { get { return false; } }
            public ClientApplicationGid ClientId { get; set; }
            public List<GroupGid> GroupGids { get; } = new List<GroupGid>();
        }

        public LoginManager(ClientSettingsManager clientSettings)
        {
            m_clientId = ClientId_(clientSettings);
            ClusterLoginRequested = new WeakDelegateMap<ClusterGid, VoidHandler>();
            ClusterLoginResponse = new WeakDelegateMap<ClusterGid, LoginResultEnumHandler, LoginResult>();
        }

        public bool CanLogin { get { return !IsLogoutInProgress; } }
        public Boolean IsLogoutInProgress { get; private set; }
        public LoginType LoginType { get; set; }
        public Boolean IsAutoLoggingIn { get { return false; } }
        /// <summary>
        /// Every session here is logged in by this client.
        /// </summary>
        public bool IsStroomingLogin { get { return false; } }
        public WeakDelegateMap<ClusterGid, VoidHandler> ClusterLoginRequested { get; }
        public WeakDelegateMap<ClusterGid, LoginResultEnumHandler, LoginResult> ClusterLoginResponse { get; }

        public event VoidHandler IsLoggedInChanged;
        public event ClusterLoginStateHandler ClusterLoginStateChanged;
        public event ForceLoggedOutHandler ForceLoggedOut;
        public event AccessStateHandler AccessStateChanged;
        public event LoginSuccessSessionTokenExchangeHandler LoginSuccessSessionTokenExchange;
        public event ClusterIdHandler LoginRequested;
        public event ClusterIdHandler LogoutRequested;
        public event ClusterIdHandler ClusterIsLoggingOut;

        #region Login
        public void Login(Gid id, string userName, string password, string newPassword, IEnumerable<LoginSessionGid> sessionsToLogout, LoginResultHandler resultHandler, LoginResultCondition resultCondition, int minimumPasswordStrength, Boolean bSecondaryLogin, String totpCode, Boolean bTrustDevice)
        {
            Login_(id, userName, password, resultHandler);
        }

        public void Login(Gid id, string userName, string password, string newPassword, IEnumerable<LoginSessionGid> sessionsToLogout, LoginResultHandler resultHandler, LoginResultCondition resultCondition, int minimumPasswordStrength, Boolean bSecondaryLogin)
        {
            Login_(id, userName, password, resultHandler);
        }

        public void Login(Gid id, string userName, string password, string newPassword, IEnumerable<LoginSessionGid> sessionsToLogout, LoginResultHandler resultHandler, LoginResultCondition resultCondition, int minimumPasswordStrength)
        {
            Login_(id, userName, password, resultHandler);
        }

        public void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, String totpCode, Boolean bTrustDevice)
        {
            Login_(id, userName, password, resultHandler);
        }

        public void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, Boolean bSecondaryLogin, Boolean bCloudLogin, Boolean bFedAauthLogin)
        {
            Login_(id, userName, password, resultHandler);
        }

        public void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, Boolean bSecondaryLogin, Boolean bCloudLogin)
        {
            Login_(id, userName, password, resultHandler);
        }

        public void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, Boolean bSecondaryLogin)
        {
            Login_(id, userName, password, resultHandler);
        }

        public void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition)
        {
            Login_(id, userName, password, resultHandler);
        }

        /// <summary>
        /// This client application's id, which its sessions and the views it saves carry.
        /// </summary>
        public ClientApplicationGid ClientApplicationGid
        {
            get { return new ClientApplicationGid(m_clientId); }
        }

        /// <summary>
        /// The id kept in this application's settings, so the views it saved are still its own
        /// after a restart (the Virtual Matrix finds its monitors by it); without one a new id is
        /// made and saved.
        /// </summary>
        private static Uuid ClientId_(ClientSettingsManager clientSettings)
        {
            Guid saved;
            if (clientSettings != null && Guid.TryParse(clientSettings.ClientApplicationId, out saved))
                return new Uuid(saved);

            Uuid clientId = Uuid.GenerateRandomUuid();
            if (clientSettings != null)
            {
                clientSettings.ClientApplicationId = clientId.ToGuid().ToString();
                clientSettings.Save();
            }
            return clientId;
        }

        /// <summary>
        /// Runs the login off the caller's thread, then stores the session and reports the result
        /// back on the caller's context.
        /// </summary>
        private void Login_(Gid id, string userName, string password, LoginResultHandler resultHandler)
        {
            ClusterGid clusterGid = id.ToClusterGid;
            SynchronizationContext context = SynchronizationContext.Current;
            ClusterLoginRequested.Raise(clusterGid);
            Task.Run(() =>
            {
                ClusterSession session = null;
                LoginResult result;
                try
                {
                    result = LoginToCluster_(clusterGid, userName, password, out session);
                }
                catch (Exception e)
                {
                    m_logger.Error($"Login to {clusterGid} failed: {e.Message}");
                    result = LoginResult.Failure;
                }
                Post_(context, () =>
                {
                    if (session != null)
                    {
                        lock (m_sessions) m_sessions[clusterGid] = session;
                        ClusterLoginStateChanged?.Invoke(clusterGid, true, ClusterLoginState.LoggedIn, true);
                        IsLoggedInChanged?.Invoke();
                        LoginSuccessSessionTokenExchange?.Invoke(clusterGid, session.SessionTokenBytes);
                    }
                    ClusterLoginResponse.Raise(clusterGid, result);
                    resultHandler?.Invoke(clusterGid, result, new List<LoginResultOtherSession>(), 0, null);
                });
            });
        }

        private LoginResult LoginToCluster_(ClusterGid clusterGid, string userName, string password, out ClusterSession session)
        {
            session = null;
            IServerInfo server = GuiManagerBase.Instance.SystemCatalog.Servers.FirstOrDefault(s => s.Id?.ToClusterGid == clusterGid);
            IAppEndpoint endpoint = server?.SecureEndpoints.FirstOrDefault();
            if (endpoint == null)
            {
                return LoginResult.Failure;
            }

            Uri uri = endpoint.ToUri();
            Uuid serverUuid = Uuid.Parse(server.Id.UuidString());
            Uuid clusterUuid = Uuid.Parse(clusterGid.UuidString());
            Func<byte[], RpcClientProxy> proxy = sessionToken => new RpcClientProxy(serverUuid, clusterUuid,
                new Net.Endpoint(uri.Host, uri.Port, endpoint.IsSecure), m_clientId, userName, password, sessionToken);
            RpcClientProxy login = proxy(null);

            var version = typeof(LoginManager).Assembly.GetName().Version;
            InitiateResult initiate = login.Initiate(userName, new CmnSys.ClientInfo
            {
                clientId = m_clientId,
                clientVersion = new EagleCs.Version((uint)version.Major, (uint)version.Minor, 0, (uint)Math.Max(0, version.Build), (uint)Math.Max(0, version.Revision)),
                clientMachineName = Environment.MachineName
            });
            if (!initiate.RpcResult.IsOk || null != initiate.RspHdr.application_error)
            {
                return initiate.RpcResult.IsOk ? LoginResult.NoUser : LoginResult.Failure;
            }

            // The first scheme offered decides: a password proof when it takes one, else the
            // user name and password pair.
            byte[] proof = initiate.Params.FirstOrDefault()?.PasswordHash(password);
            AuthenticateResult authenticate = null != proof
                ? login.Authenticate(initiate.LoginToken, proof)
                : login.AuthenticateCredPair(initiate.LoginToken, userName, password);
            if (!authenticate.RpcResult.IsOk)
            {
                return LoginResult.Failure;
            }
            if (null != authenticate.RspHdr.application_error)
            {
                return LoginResult.BadPassword;
            }

            FinalizeResult finalize = login.Finalize(initiate.LoginToken);
            if (!finalize.RpcResult.IsOk || 0 != finalize.Error)
            {
                return LoginResult.Failure;
            }

            session = new ClusterSession
            {
                ClusterId = clusterGid,
                LoginServerId = server.Id,
                Proxy = proxy,
                Session = finalize.Session,
                Username = userName,
                Password = password,
                LoginTime = DateTime.Now,
                Id = new LoginSessionGid(finalize.Session.sessionId, clusterGid),
                UserId = new UserGid(new EagleClr.Uuid(finalize.Session.userId.ToGuid()), clusterGid),
                ClientId = new ClientApplicationGid(m_clientId)
            };
            return LoginResult.Success;
        }

        private static void Post_(SynchronizationContext context, Action action)
        {
            if (context != null)
                context.Post(_ => action(), null);
            else
                action();
        }
        #endregion

        #region Logout
        public void Logout()
        {
            List<ClusterGid> clusters;
            lock (m_sessions) clusters = m_sessions.Keys.ToList();
            foreach (ClusterGid clusterGid in clusters)
            {
                Logout(clusterGid);
            }
        }

        /// <summary>
        /// Ends the cluster's session on its server and forgets it; the state change is raised
        /// even when the server cannot be reached.
        /// </summary>
        public void Logout(ClusterGid id)
        {
            ClusterSession session;
            lock (m_sessions)
            {
                if (!m_sessions.TryGetValue(id, out session))
                    return;
                m_sessions.Remove(id);
            }

            IsLogoutInProgress = true;
            try
            {
                ClusterIsLoggingOut?.Invoke(id);
                LogoutResult result = session.Proxy(session.SessionTokenBytes).Logout();
                if (!result.RpcResult.IsOk || null != result.RspHdr.application_error)
                {
                    m_logger.Warning($"Logout from {id} was not confirmed by the server");
                }
            }
            finally
            {
                IsLogoutInProgress = false;
            }
            ClusterLoginStateChanged?.Invoke(id, false, ClusterLoginState.UserLoggedOut, IsLoggedIn);
            IsLoggedInChanged?.Invoke();
        }

        /// <summary>
        /// Has the cluster's login server end another session (the Login service's ForceLogout, as
        /// this client's session); the result comes back on the caller's context: Success (the
        /// session leaves the catalog's list), ForcedLogoutFailure when the server refuses or can't
        /// be reached, ForcedLogoutAccessDenied with no session to the cluster.
        /// </summary>
        public void ForceLogout(ClusterGid clusterGid, LoginSessionGid sessionToLogout, ForceLogoutResultHandler resultHandler)
        {
            ClusterSession session;
            lock (m_sessions) m_sessions.TryGetValue(clusterGid, out session);
            if (session == null)
            {
                resultHandler?.Invoke(clusterGid, LoginResult.ForcedLogoutAccessDenied);
                return;
            }
            SynchronizationContext context = SynchronizationContext.Current;
            var req = new Pb.Rpc.SvcLogin.ForceLogoutReq { session_to_logout = Uuid.Parse(sessionToLogout.UuidString()).ToByteArray() };
            session.Proxy(session.SessionTokenBytes).RpcClient.ForceLogout(req, (rpcResult, rspHdr, rsp) =>
            {
                LoginResult result = rpcResult.IsOk && null == rspHdr.application_error ? LoginResult.Success : LoginResult.ForcedLogoutFailure;
                Post_(context, () =>
                {
                    if (result == LoginResult.Success)
                        ClusterManager.OnSessionLoggedOut_(sessionToLogout);
                    resultHandler?.Invoke(clusterGid, result);
                });
            });
        }

        /// <summary>The Login service this client speaks has no reauthentication call: it fails.</summary>
        public void Reauth(ClusterGid clusterId, ReauthMode reauthMode, ReauthAction reauthAction, ReauthResultHandler resultHandler)
        {
            resultHandler?.Invoke(clusterId, ReauthResult.Failure);
        }

        /// <summary>Sessions end only on logout here, so none is ever aborted.</summary>
        public void AutoLoginAbortedSessions()
        {
        }

        public void RequestLogin(ClusterGid clusterId)
        {
            LoginRequested?.Invoke(clusterId);
        }

        public void RequestLogout(ClusterGid clusterId)
        {
            LogoutRequested?.Invoke(clusterId);
        }

        /// <summary>The sessions carry no inactivity timeout, so nothing is logged out or warned about.</summary>
        public ClusterLoginTimeoutWarnList LogoutInactiveSessions(DateTime lastActivity)
        {
            return new ClusterLoginTimeoutWarnList();
        }

        public void Dispose()
        {
            Logout();
        }
        #endregion

        #region Lookups
        public Boolean IsLoggedIn
        {
            get { lock (m_sessions) return m_sessions.Count > 0; }
        }

        public Boolean IsLoggedInToCluster(ClusterGid id)
        {
            lock (m_sessions) return m_sessions.ContainsKey(id);
        }

        private ClusterSession Find_(ClusterGid clusterGid)
        {
            lock (m_sessions) return clusterGid != null && m_sessions.TryGetValue(clusterGid, out ClusterSession s) ? s : null;
        }

        public LoginSessionGid GetLoginSession(ClusterGid clusterGid) { return Find_(clusterGid)?.Id; }
        public ILoginSessionInfo GetLoginSessionInfo(ClusterGid clusterGid) { return Find_(clusterGid); }
        public ServerGid GetLoginServerGid(ClusterGid clusterGid) { return Find_(clusterGid)?.LoginServerId; }
        public IRpcLoginInfo GetRpcAuthenticationInfo(ClusterGid clusterGid) { return Find_(clusterGid); }

        public Boolean GetUser(ClusterGid clusterGid, out UserGid userGid, out String userName)
        {
            ClusterSession session = Find_(clusterGid);
            userGid = session?.UserId;
            userName = session?.Username;
            return session != null;
        }
        #endregion
    }
}
