/*
 * Managed front end over NativeUserRightsVC that publishes login and session changes to the GUI.
 * These include authentication requirements, rights changes, login results, logging in and out,
 * forced logout, clock mismatch, timeout warnings and the logged-in state. The protected raise_
 * methods fire each event after a null check. The native callbacks first convert native data, such
 * as server status, SysTime and std strings, into managed values, then invoke the same events
 * directly. Permission changes go through a separate PermissionChanged object, and disposal
 * forwards to the base in both paths.
 */
using GuiClr.ControlTemplates;
using System;
using System.Collections.Generic;
using Owl;
using Eagle;
using CmnClient;
using boost;
using std;

// ReSharper disable InconsistentNaming

namespace GuiClr.App
{
    public partial class UserRightsVC : NativeUserRightsVC
    {
        public UserRightsVC()
        {
        }

        /// <summary>
        /// Raised per server, identified by its Uuid pointer, when that server starts or stops
        /// requiring authentication.
        /// </summary>
        public event UuidHandler ServerRequiresAuthentication;
        public event UuidHandler ServerDoesntRequireAuthentication;

        public event UuidHandler UserRightsChanged;

        /// <summary>
        /// LoginResult carries the login feedback and the list of logged-in users; LoggingIn
        /// carries a vector of server uuids and a flag.
        /// </summary>
        public event LoginResultHandler LoginResult;
        public event LoggingInHandler LoggingIn;
        public event UuidHandler LoggingOut;

        /// <summary>
        /// args: serverUuid, serverName, kickingUserName
        /// </summary>
        public event UuidStringStringHandler ForcedLogout;

        public event UuidHandler ServerTimeMismatch;

        /// <summary>
        /// Static, so handlers attach to the class rather than to any instance and stay referenced
        /// until they are removed.
        /// </summary>
        public static event VoidHandler LoggingOutOfAllServers;

        /// <summary>
        /// ServerTimingOut reports the remaining time as a TimeSpan; ServerNotTimingOut signals
        /// that the warning no longer applies.
        /// </summary>
        public event UuidTimeHandler ServerTimingOut;
        public event UuidHandler ServerNotTimingOut;

        public event BoolHandler LoggedInChanged;

        #region Delegate Event Raising Methods


        protected unsafe void raise_ServerRequiresAuthentication(Uuid* value0)
        {
            // Each raise method copies the event into a local before the null check so a
            // concurrent unsubscribe cannot null it mid-call.
            var ServerRequiresAuthentication_ = ServerRequiresAuthentication;
            if (ServerRequiresAuthentication_ != null)
            {
                ServerRequiresAuthentication_(value0);
            }
        }

        protected unsafe void raise_ServerDoesntRequireAuthentication(Uuid* value0)
        {
            var ServerDoesntRequireAuthentication_ = ServerDoesntRequireAuthentication;
            if (ServerDoesntRequireAuthentication_ != null)
            {
                ServerDoesntRequireAuthentication_(value0);
            }
        }



        protected unsafe void raise_UserRightsChanged(Uuid* value0)
        {
            var UserRightsChanged_ = UserRightsChanged;
            if (UserRightsChanged_ != null)
            {
                UserRightsChanged_(value0);
            }
        }



        /// <summary>
        /// Forwards the feedback and user list unchanged; handlers receive the same List instance.
        /// </summary>
        protected unsafe void raise_LoginResult(Uuid* value0, LoginFeedback_t value1, List<LoggedInUserInfo_t> value2)
        {
            var LoginResult_ = LoginResult;
            if (LoginResult_ != null)
            {
                LoginResult_(value0, value1, value2);
            }
        }

        protected unsafe void raise_LoggingIn(UuidVect_t* value0, bool value1)
        {
            var LoggingIn_ = LoggingIn;
            if (LoggingIn_ != null)
            {
                LoggingIn_(value0, value1);
            }
        }

        protected unsafe void raise_LoggingOut(Uuid* value0)
        {
            var LoggingOut_ = LoggingOut;
            if (LoggingOut_ != null)
            {
                LoggingOut_(value0);
            }
        }

        protected unsafe void raise_ForcedLogout(Uuid* value0, string value1, string value2)
        {
            var ForcedLogout_ = ForcedLogout;
            if (ForcedLogout_ != null)
            {
                ForcedLogout_(value0, value1, value2);
            }
        }

        protected unsafe void raise_ServerTimeMismatch(Uuid* value0)
        {
            var ServerTimeMismatch_ = ServerTimeMismatch;
            if (ServerTimeMismatch_ != null)
            {
                ServerTimeMismatch_(value0);
            }
        }



        /// <summary>
        /// Static counterpart of the other raise methods, for the static LoggingOutOfAllServers
        /// event.
        /// </summary>
        protected static void raise_LoggingOutOfAllServers()
        {
            var LoggingOutOfAllServers_ = LoggingOutOfAllServers;
            if (LoggingOutOfAllServers_ != null)
            {
                LoggingOutOfAllServers_();
            }
        }



        protected unsafe void raise_ServerTimingOut(Uuid* value0, TimeSpan value1)
        {
            var ServerTimingOut_ = ServerTimingOut;
            if (ServerTimingOut_ != null)
            {
                ServerTimingOut_(value0, value1);
            }
        }



        protected unsafe void raise_ServerNotTimingOut(Uuid* value0)
        {
            var ServerNotTimingOut_ = ServerNotTimingOut;
            if (ServerNotTimingOut_ != null)
            {
                ServerNotTimingOut_(value0);
            }
        }



        /// <summary>
        /// The only raise method without pointers, so it needs no unsafe context.
        /// </summary>
        protected void raise_LoggedInChanged(bool value0)
        {
            var LoggedInChanged_ = LoggedInChanged;
            if (LoggedInChanged_ != null)
            {
                LoggedInChanged_(value0);
            }
        }

        #endregion

        /// <summary>
        /// Only forwards to the base initialization; there is no extra managed setup.
        /// </summary>
        public void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// Called when specific permissions relevant to the session change.
        /// </summary>
        public GuiClr.ControlTemplates.PermissionChanged PermissionChanged { get { return m_permissionChanged; } }

        /// <summary>
        /// Created with the object and readonly, so every caller of PermissionChanged gets the same
        /// instance to subscribe to.
        /// </summary>
        private readonly GuiClr.ControlTemplates.PermissionChanged m_permissionChanged = new GuiClr.ControlTemplates.PermissionChanged();

        #region Private Methods
        #region Destructor
        private void Destruct_()
        {
        }
        #endregion Destructor
        #endregion Private Methods

        #region Native Methods

        private unsafe void OnServerRequiresAuthentication_(server_status_t* pServerStatus)
        {
            // Resolves the server from the status record and then its Uuid, and fires
            // ServerRequiresAuthentication directly rather than through the raise method.
            Uuid* serverId = Globals.GetUuid(Globals.GetServer(pServerStatus));
            var ServerRequiresAuthentication_ = ServerRequiresAuthentication;
            if (ServerRequiresAuthentication_ != null)
            {
                ServerRequiresAuthentication_(serverId);
            }
        }

        private unsafe void OnServerTimingOut_(Uuid* serverId, SysTime* timeRemaining)
        {
            // Converts the native SysTime to a TimeSpan before firing, so handlers get a managed
            // duration.
            TimeSpan realTimeRemaining = DateTimeOps.SysTimeToSystemTimeSpan(timeRemaining);
            var ServerTimingOut_ = ServerTimingOut;
            if (ServerTimingOut_ != null)
            {
                ServerTimingOut_(serverId, realTimeRemaining);
            }
        }

        private unsafe void OnForcedLogout_(Uuid* serverId, string_t* serverName, string_t* kickingUserName)
        {
            // Both std strings are converted even when nobody is subscribed. The event receives
            // the server name before the kicking user's name, matching its documented argument
            // order.
            string kickingUserNameStr = StringOps.StdStringToSystemString(kickingUserName);
            string serverNameStr = StringOps.StdStringToSystemString(serverName);
            var ForcedLogout_ = ForcedLogout;
            if (ForcedLogout_ != null)
            {
                ForcedLogout_(serverId, serverNameStr, kickingUserNameStr);
            }
        }
        #endregion Native Methods

        #region Dispose Support
        /// <summary>
        /// base.Dispose runs in finally with the same disposing flag, so the base cleanup happens
        /// on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // free managed
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // free unmanaged
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
