using System;
using System.Collections.Generic;
using System.Windows;
using System.Collections;
using System.Linq;

namespace GuiClr.App
{
    /// <summary>
    /// Manages login sessions for each site cluster; every Login overload is asynchronous and
    /// reports through resultHandler.
    /// </summary>
    public interface ILoginManager
    {
        bool CanLogin { get; }

        /// <summary>
        /// A session the client did not log in itself, whose site login and logout commands are
        /// hidden (018 LogInCommand, LogOutCommand).
        /// </summary>
        bool IsStroomingLogin { get; }

        /// <summary>
        /// sessionsToLogout names existing sessions to end as part of this login; newPassword
        /// changes the password while logging in.
        /// </summary>
        void Login(Gid id, string userName, string password, string newPassword, IEnumerable<LoginSessionGid> sessionsToLogout, LoginResultHandler resultHandler, LoginResultCondition resultCondition, int minimumPasswordStrength, Boolean bSecondaryLogin, String totpCode, Boolean bTrustDevice);
        void Login(Gid id, string userName, string password, string newPassword, IEnumerable<LoginSessionGid> sessionsToLogout, LoginResultHandler resultHandler, LoginResultCondition resultCondition, int minimumPasswordStrength, Boolean bSecondaryLogin);

        /// <summary>
        /// minimumPasswordStrength applies to newPassword.
        /// </summary>
        void Login(Gid id, string userName, string password, string newPassword, IEnumerable<LoginSessionGid> sessionsToLogout, LoginResultHandler resultHandler, LoginResultCondition resultCondition, int minimumPasswordStrength);

        /// <summary>
        /// TOTP login; bTrustDevice asks that this device not need a code next time.
        /// </summary>
        void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, String totpCode, Boolean bTrustDevice);
        /// <summary>
        /// The Cloud and FedAauth flags select the authentication route; without them the login
        /// goes straight to the site.
        /// </summary>
        void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, Boolean bSecondaryLogin, Boolean bCloudLogin, Boolean bFedAauthLogin);

        void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, Boolean bSecondaryLogin, Boolean bCloudLogin);

        /// <summary>
        /// A secondary login adds a session without making it the primary one.
        /// </summary>
        void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition, Boolean bSecondaryLogin);

        void Login(Gid id, string userName, string password, LoginResultHandler resultHandler, LoginResultCondition resultCondition = LoginResultCondition.LoginComplete);

        /// <summary>
        /// Without an argument, this logs out of every cluster; the overload ends one cluster only.
        /// </summary>
        void Logout();

        void Logout(ClusterGid id);
        /// <summary>
        /// Ends another user's session on the cluster; the outcome goes to resultHandler.
        /// </summary>
        void ForceLogout(ClusterGid clusterGid, LoginSessionGid sessionToLogout, ForceLogoutResultHandler resultHandler);
        
        Boolean IsLogoutInProgress { get; }

        /// <summary>
        /// Logs back in to sessions that were aborted rather than ended by the user.
        /// </summary>
        void AutoLoginAbortedSessions();

        LoginType LoginType { get; set; }



        Boolean IsAutoLoggingIn { get; }

        /// <summary>
        /// Weak maps, so subscribers do not keep themselves alive; a subscriber must hold its own
        /// delegate or it will be collected.
        /// </summary>
        WeakDelegateMap<ClusterGid, VoidHandler> ClusterLoginRequested { get; }

        WeakDelegateMap<ClusterGid, LoginResultEnumHandler, LoginResult> ClusterLoginResponse { get; }

        /// <summary>
        /// Reauthenticates with the given cluster and update session credentials
        /// </summary>
        void Reauth(ClusterGid clusterId, ReauthMode reauthMode, ReauthAction reauthAction, ReauthResultHandler resultHandler);

        /// <summary>
        /// Request to login to a site given a clusterGid. A request will be sent to LoginNeededRequestHandler which can be configured
        /// to determine what to do with events (e.g. show dialog box)
        /// </summary>
        void RequestLogin(ClusterGid clusterId);

        /// <summary>
        /// Request to logout to a site given a clusterGid
        /// </summary>
        void RequestLogout(ClusterGid clusterId);

        /// <summary>
        /// True when at least one cluster is logged in; the per-cluster state comes from
        /// IsLoggedInToCluster.
        /// </summary>
        Boolean IsLoggedIn { get; }
        Boolean IsLoggedInToCluster(ClusterGid id);

        event VoidHandler IsLoggedInChanged;
        event ClusterLoginStateHandler ClusterLoginStateChanged;
        event ForceLoggedOutHandler ForceLoggedOut;

        event AccessStateHandler AccessStateChanged;
        event LoginSuccessSessionTokenExchangeHandler LoginSuccessSessionTokenExchange;

        /// <summary>
        /// Called on login needed, which typically means that user credentials are about to expire and should be refreshed.
        /// </summary>
        event ClusterIdHandler LoginRequested;
        event ClusterIdHandler LogoutRequested;
        event ClusterIdHandler ClusterIsLoggingOut;

        /// <summary>
        /// Per-cluster lookups that apply to a cluster with a live session.
        /// </summary>
        LoginSessionGid GetLoginSession(ClusterGid clusterGid);
        ILoginSessionInfo GetLoginSessionInfo(ClusterGid clusterGid);

        ServerGid GetLoginServerGid(ClusterGid clusterGid);

        /// <summary>
        /// Returns false when no user is known for the cluster, and the out values should then not
        /// be used.
        /// </summary>
        Boolean GetUser(ClusterGid clusterGid, out UserGid userGid, out String userName);

        /// <summary>
        /// Sessions idle since lastActivity are logged out, and the returned list holds clusters to
        /// warn about.
        /// </summary>
        ClusterLoginTimeoutWarnList LogoutInactiveSessions(DateTime lastActivity);


        // Maps from a ClusterGid to an IRpcLoginInfo object, which containts RPC authentication parameters
        IRpcLoginInfo GetRpcAuthenticationInfo(ClusterGid clusterGid);

    }
}
