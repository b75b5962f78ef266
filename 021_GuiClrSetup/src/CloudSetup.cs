/*
 * Drives a setup page that claims a cluster site into a cloud service, or releases it, and shows
 * the progress as a flag-based CloudSetupState with a matching set of setup buttons. Selecting a
 * cluster subscribes to catalog events, loads the site's users, works out capabilities and the
 * default claiming method, and maps the current site cloud status to an initial state. Connect,
 * cancel and disconnect commands send requests through the cloud manager. Every response comes
 * back through one handler, which moves the state forward. While a claim is pending, a one-shot
 * timer asks for a status update, and each response re-arms it, so the polling continues until the
 * state leaves Claiming. Dispose removes every subscription made along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Configs;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.Setup.UserMgmt;
using GuiClr.UserMgmt;
using GuiClr.Utils;
using Error = EagleClr.Error;
using String = System.String;
using StringOps = GuiClr.Utils.StringOps;

namespace GuiClr.Setup
{
    public class CloudSetup : SetupPage
    {
        /// <summary>
        /// Read once in the constructor from configuration and used as the delay between claim
        /// status polls.
        /// </summary>
        private readonly int m_cloudStatusIntervalSeconds;

        private readonly Command m_claimCancelCommand;
        /// <summary>
        /// All claim, unclaim and status replies from this manager arrive through
        /// OnCloudResponseRecieved_. Dispose sets it to null after unsubscribing.
        /// </summary>
        private ICloudManager m_cloudManager;
        private readonly Command m_connectCommand;
        private readonly Command m_disconnectCommand;
        private IGuiManagerBase m_guiManager;
        private string m_activationCode = string.Empty;

        private CloudClaimingMethod m_method;
        private Command m_noCommand;
        private string m_emailAddress = string.Empty;

        private string m_errorMessage = string.Empty;
        private UserProxy m_selectedUser;

        private CloudSetupState m_state;
        /// <summary>
        /// Records each server id whose CloudInfoChanged event has this page subscribed, so Dispose
        /// can remove exactly those handlers. It gains entries in OnSelectObject_ and
        /// OnCloudInfoListChanged_.
        /// </summary>
        private readonly List<ServerGid> m_serverWatchlist = new List<ServerGid>();
        private SetupButtonType m_setupButtunType = SetupButtonType.Ok;
        private CloudCapabilities m_capabilities;
        /// <summary>
        /// Created again by each StarClaimingStatusUpdateTimer_ call. Only the latest instance is
        /// held here and stopped in Dispose.
        /// </summary>
        private Timer m_statusTimer;
        /// <summary>
        /// Holds one proxy per loaded user, keyed by id. It is filled by OnUsersChanged_ and
        /// filtered by the Users property.
        /// </summary>
        private readonly ObservableMap<UserGid, UserProxy> m_users = new ObservableMap<UserGid, UserProxy>();
        private UserManager m_userMgr;
        private readonly Command m_yesCommand;

        public CloudSetup()
        {
            m_cloudStatusIntervalSeconds = ((GuiManagerBase)GuiManager.Instance).ConfigItemManager.GetIntConfigItem(ConfigItemNames.CloudStatusIntervalSeconds);
            m_guiManager = GuiManager.Instance;
            m_connectCommand = new Command(OnConnectCommand_);
            m_disconnectCommand = new Command(OnDisconnectCommand_);
            // Yes shares the disconnect handler. Once the first press has put the state into
            // DisconnectConfrim, the second call takes the else branch and sends the unclaim
            // request.
            m_yesCommand = new Command(OnDisconnectCommand_);
            m_noCommand = new Command(OnNoCommand_);
            m_claimCancelCommand = new Command(OnClaimCancelCommand_);
            CloseCommand.Available = true;
            m_cloudManager = new CloudManager();
            // The constructor subscribes here and Dispose unsubscribes, so the page must be
            // disposed to release the manager's reference to it.
            m_cloudManager.ResponseRecieved += OnCloudResponseRecieved_;
        }

        /// <summary>
        /// Builds a new descriptor on every access. OnSetupAvailabilityChanged_ is passed along to
        /// decide whether the page is offered for a given object.
        /// </summary>
        public static ISetupPageInfo Info => new SetupPageInfo<CloudSetup>
        (Localization.GetString("CloudSettingsTitle"), ResourceLoader.GetSvgSource("SvgIconsSetupCloud"),
            Localization.GetString("SetupCategoryOther"), OnSetupAvailabilityChanged_);

        public string ActivationCode
        {
            get => m_activationCode;
            set
            {
                // Re-evaluated on each edit so the Connect command follows the activation code's
                // validity as the user types.
                SetValue_(ref m_activationCode, value, () => ActivationCode);
                UpdateConnectButtonState_();
            }
        }

        public CloudClaimingMethod ClaimingMethod
        {
            get => m_method;
            set => SetValue_(ref m_method, value, () => ClaimingMethod);
        }

        public string EmailAddress
        {
            get => m_emailAddress;
            set
            {
                SetValue_(ref m_emailAddress, value, () => EmailAddress);
                UpdateConnectButtonState_();
            }
        }

        public string ErrorMessage
        {
            get => m_errorMessage;
            set => SetValue_(ref m_errorMessage, value, () => ErrorMessage);
        }

        public UserProxy SelectedUser
        {
            get => m_selectedUser;
            set
            {
                SetValue_(ref m_selectedUser, value, () => SelectedUser);
                // Changing the user also refills EmailAddress from that user, and the EmailAddress
                // setter in turn re-checks the Connect command.
                SetDefaultEmail_();
            }
        }

        public SetupButtonType SetupButtons
        {
            get => m_setupButtunType;
            set => SetValue_(ref m_setupButtunType, value, () => SetupButtons);
        }

        public CloudSetupState State
        {
            get => m_state;
            set => SetValue_(ref m_state, value, () => State);
        }

        public CloudCapabilities Capabilities
        {
            get => m_capabilities;
            set => SetValue_(ref m_capabilities, value, () => Capabilities);
        }

        public IEnumerable<UserProxy> Users
        {
            // Evaluated lazily on each enumeration, so disabled users are excluded at the moment
            // of reading, not when the map was filled.
            get { return from user in m_users.AllValues where !user.IsDisabled select user; }
        }

        public override void Dispose()
        {
            if (m_cloudManager != null)
            {
                m_cloudManager.ResponseRecieved -= OnCloudResponseRecieved_;
                m_cloudManager = null;
            }

            // Guards the cluster-level unsubscriptions, which exist only if OnSelectObject_ ran
            // for a cluster.
            if (SelectedObject.ToClusterGid != null)
            {
                ((GuiManagerBase)GuiManager.Instance).SystemCatalog.ClusteredCloudInfoListChanged[SelectedObject.ToClusterGid] -=
                    OnCloudInfoListChanged_;
                ((GuiManagerBase)GuiManager.Instance).SystemCatalog.ClusterInfoChanged[SelectedObject?.ToClusterGid] -=
                    OnClusterInfoChanged_;
            }

            foreach (var serverId in m_serverWatchlist)
            {
                ((GuiManagerBase)GuiManager.Instance).SystemCatalog.CloudInfoChanged[serverId] -= OnCloudInfoChanged_;
            }

            // The user manager exists only after a cluster was selected. Both of its events are
            // detached before it is disposed.
            if (m_userMgr != null)
            {
                m_userMgr.AllLoaded -= OnUserManagerLoaded_;
                m_userMgr.UsersChanged -= OnUsersChanged_;
                m_userMgr.Dispose();
            }

            // Stopping and detaching the tick handler keeps a pending poll from reaching the page
            // after teardown.
            if (m_statusTimer != null)
            {
                m_statusTimer.Stop();
                m_statusTimer.Elapsed -= OnStatusTimerTick_;
                m_statusTimer.Dispose();
            }

            m_guiManager = null;

            base.Dispose();
        }

        public Command ClaimCancelCommand => m_claimCancelCommand;

        public Command ConnectCommand => m_connectCommand;

        public Command DisconnectCommand => m_disconnectCommand;

        public Command NoCommand => m_noCommand;

        /// <summary>
        /// Returns a fresh Command on each read, unlike the other commands, which are created once
        /// in the constructor.
        /// </summary>
        public Command SwitchClaimingMethodCommand => new Command(OnSwitchClaimingMehtod_);

        public Command YesCommand => m_yesCommand;

        private void ClaimingRequest_()
        {
            // ActivationCode is tested first, so if both flags were set only the activation-code
            // claim would be sent.
            if (ClaimingMethod.HasFlag(CloudClaimingMethod.ActivationCode))
            {
                m_cloudManager.ClaimRequest(SelectedObject.ToClusterGid, m_activationCode, ErrorHandler_);
            }
            else if (ClaimingMethod.HasFlag(CloudClaimingMethod.Anonymous))
            {
                // Copies the entered email onto the selected user first, because the anonymous
                // request reads the username from SelectedUser.CloudUsername and not from the
                // field.
                UpdateUserCloudUsername_(m_emailAddress);

                m_cloudManager.AnonymousClaimRequest(SelectedObject.ToClusterGid, SelectedUser?.CloudUsername,
                    SelectedUser?.Id, ErrorHandler_);
            }
        }

        /// <summary>
        /// Returns false without explanation for an unsupported site, an empty activation code or a
        /// malformed email. Only a duplicate cloud username shows a warning dialog.
        /// </summary>
        private bool IsValidClaimRequest_()
        {
            if (!(SelectedObject?.ToClusterGid).IsCloudClaimingSupported(null))
                return false;

            if (ClaimingMethod.HasFlag(CloudClaimingMethod.ActivationCode) && !IsValidActivationCode_(m_activationCode))
            {
                return false;
            }

            if (ClaimingMethod.HasFlag(CloudClaimingMethod.Anonymous) && !IsValidEmailAddress_(m_emailAddress))
            {
                return false;
            }

            // Checked after the email format so the uniqueness test only runs on a well-formed
            // address. It relies on a selected user and a loaded user manager.
            if (ClaimingMethod.HasFlag(CloudClaimingMethod.Anonymous) && !IsValidCloudUsername_())
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("UserEditDuplicateCloudUsernameText"), null, DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return false;
            }

            return true;
        }

        private void OnClaimCancelCommand_()
        {
            // Cancelling only applies during a pending claim. The added CancelClaiming flag lets
            // OnSuccess_ recognize the unclaim reply and return the page to Connect.
            if (State.HasFlag(CloudSetupState.Claiming))
            {
                State |= CloudSetupState.CancelClaiming;
                m_cloudManager.UnClaimRequest(SelectedObject.ToClusterGid, ErrorHandler_);
            }
        }

        private void OnConnectCommand_()
        {
            if (IsValidClaimRequest_())
            {
                ClaimingRequest_();
                // The Connect flag set here is what OnSuccess_ and OnGeneralError_ test when the
                // reply comes back.
                State = CloudSetupState.Connect | CloudSetupState.Connecting;
                SetupButtons = SetupButtonType.Cancel;
            }
        }

        private void OnDisconnectCommand_()
        {
            // The first press in a claimed state only asks for confirmation. Any other state,
            // including DisconnectConfrim reached through Yes, sends the unclaim.
            if (State.HasFlag(CloudSetupState.Disconnect) || State.HasFlag(CloudSetupState.ClaimedConnecting))
            {
                State = CloudSetupState.DisconnectConfrim;
                SetupButtons = SetupButtonType.Yes | SetupButtonType.No;
            }
            else
            {
                m_cloudManager.UnClaimRequest(SelectedObject.ToClusterGid.ToClusterGid, ErrorHandler_);
                // DisconnectConfrim is kept in the state so the reply handlers treat the outcome
                // as a disconnect rather than a connect.
                State = CloudSetupState.Connecting | CloudSetupState.DisconnectConfrim;
                SetupButtons = SetupButtonType.Cancel;
            }
        }

        private void OnNoCommand_()
        {
            Close();
        }

        /// <summary>
        /// The page is offered only for a cluster whose servers all run the same version, where the
        /// user holds CloudEnroll on that site and the site supports claiming. Each failed test
        /// hides it.
        /// </summary>
        protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            var guiManager = GuiManager.Instance;

            if (info.gid.Type != GidType.Cluster)
            {
                return false;
            }

            if (info.mixedServerVersions)
            {
                return false;
            }

            var siteId = info.gid.ToClusterGid;

            if (!((GuiManagerBase)guiManager).PermissionsManager.IsAllowed(Privilege.CloudEnroll, siteId))
            {
                return false;
            }

            if (!siteId.IsCloudClaimingSupported(null)) return false;

            return true;
        }

        protected override void OnSelectObject_()
        {
            // Pages selected on anything other than a cluster get no subscriptions, users or
            // state, which is also why Dispose checks the cluster id.
            if (SelectedObject.Type != GidType.Cluster)
                return;

            ((GuiManagerBase)GuiManager.Instance).SystemCatalog.ClusteredCloudInfoListChanged[SelectedObject?.ToClusterGid] +=
                OnCloudInfoListChanged_;
            ((GuiManagerBase)GuiManager.Instance).SystemCatalog.ClusterInfoChanged[SelectedObject?.ToClusterGid] += OnClusterInfoChanged_;

            // Each server of the cluster is watched individually, and its id is recorded so the
            // subscription can be undone later.
            foreach (var server in ((GuiManagerBase)GuiManager.Instance).SystemCatalog.GetServers(SelectedObject?.ToClusterGid))
            {
                m_serverWatchlist.Add(server.Id);
                ((GuiManagerBase)GuiManager.Instance).SystemCatalog.CloudInfoChanged[server.Id] += OnCloudInfoChanged_;
            }

            // The users arrive through AllLoaded. The UsersChanged subscription is only added
            // after a successful load.
            m_userMgr = new UserManager(SelectedObject?.ToClusterGid, false);
            m_userMgr.AllLoaded += OnUserManagerLoaded_;

            Capabilities = SelectedObject.ToClusterGid.GetSiteCloudClaimingCapabilities(m_guiManager);

            // UnClaim is removed from the capabilities when the CloudUnEnroll privilege is
            // missing. This check passes no site id, unlike the CloudEnroll check.
            if (!((GuiManagerBase)GuiManager.Instance).PermissionsManager.IsAllowed(Privilege.CloudUnEnroll))
            {
                Capabilities &= ~CloudCapabilities.UnClaim;
            }

            // The method has to be chosen before UpdateConnectButtonState_ runs, since that check
            // branches on ClaimingMethod.
            SetDefaultClaimingMethod_();

            var status = (SelectedObject?.ToClusterGid).GetSiteCloudStatus(null);

            SetCloudSetupState_(status);
            UpdateConnectButtonState_();
        }

        private void EnableCloudUser_(UserProxy user)
        {
            if (user == null)
                return;
            user.IsCloudEnabled = true;
        }

        /// <summary>
        /// The error detail is ignored. Every failed request ends in the same generic error state.
        /// </summary>
        private void ErrorHandler_(Error error)
        {
            OnGeneralError_();
        }

        private void HandleCloudInfoChanges_(CloudStatus cloudStatus)
        {
            // Status pushes only matter while a claim is pending or connecting. A Claimed status
            // then moves the page to Connected, and all other statuses are ignored here.
            if (State.HasFlag(CloudSetupState.Claiming) || State.HasFlag(CloudSetupState.ClaimedConnecting))
            {
                if (cloudStatus == CloudStatus.Claimed)
                {
                    SetupButtons = SetupButtonType.Cancel;
                    State = CloudSetupState.Connected;
                }
            }
        }

        private bool IsValidActivationCode_(string activationCode)
        {
            return !(String.IsNullOrWhiteSpace(activationCode));
        }

        private bool IsValidCloudUsername_()
        {
            return !m_userMgr.Users.Any(user =>
                !Equals(user.Id, m_selectedUser.User.Id) &&
                !m_selectedUser.User.VmsAttributes[VmsUserAttribute.CloudEnabled] &&
                user.VmsAttributes[VmsUserAttribute.CloudEnabled] && !user.VmsAttributes[VmsUserAttribute.Disabled] &&
                user.CloudUsername.ToUpper() == m_emailAddress.ToUpper());
        }

        private bool IsValidEmailAddress_(string emailAddress)
        {
            if (string.IsNullOrWhiteSpace(emailAddress)
                || emailAddress.Any(c => char.IsWhiteSpace(c)))
            {
                return false;
            }

            return StringOps.IsValidEmail(emailAddress);
        }

        private void OnActivationCodeError_()
        {
            // Drops the in-progress flag but keeps the other flags, adding both the specific and
            // the general error markers.
            State &= ~CloudSetupState.Connecting;
            State |= CloudSetupState.ActivationError;
            State |= CloudSetupState.Error;
            ErrorMessage = Localization.GetString("CloudSettingsInvalidActivationCode");
            SetupButtons = SetupButtonType.Ok;
        }

        private void OnCloudInfoChanged_(CloudInfo cloudInfo)
        {
            if (cloudInfo == null)
                return;

            if (cloudInfo.Id == null)
                return;

            // Events for servers of other clusters are ignored. The status is then re-read for the
            // whole site instead of being taken from this one server's info.
            if ((Gid)cloudInfo.Id.ToClusterGid != SelectedObject.ToClusterGid)
                return;

            var status = SelectedObject.ToClusterGid.GetSiteCloudStatus(null);

            HandleCloudInfoChanges_(status);
        }

        private void OnCloudInfoListChanged_(IEnumerable<CloudInfo> added, IEnumerable<ServerGid> removed)
        {
            // Servers added to the cluster later are watched too, and removed ones are unwatched,
            // so the watchlist tracks the cluster's current server set.
            foreach (var info in added)
            {
                m_serverWatchlist.Add(info.Id);
                ((GuiManagerBase)GuiManager.Instance).SystemCatalog.CloudInfoChanged[info.Id] += OnCloudInfoChanged_;
            }

            foreach (var id in removed)
            {
                m_serverWatchlist.Remove(id);
                ((GuiManagerBase)GuiManager.Instance).SystemCatalog.CloudInfoChanged[id] -= OnCloudInfoChanged_;
            }
        }

        private void OnCloudResponseRecieved_(CloudResponse rsp)
        {
            if (rsp == null)
            {
                OnGeneralError_();
                return;
            }

            // A response without an error code is treated as a failure, since success is signalled
            // only by Error.Success.
            if (rsp.Error == null)
            {
                OnGeneralError_();
                return;
            }

            switch ((Error) rsp.Error)
            {
                // With the activation-code method, this code means the code was rejected. With the
                // anonymous method it changes nothing here.
                case Error.OsopCloudUnclaimed:
                    if (ClaimingMethod.HasFlag(CloudClaimingMethod.ActivationCode))
                    {
                        OnActivationCodeError_();
                    }
                    break;
                case Error.Success:
                    OnSuccess_();
                    break;
                default:
                    OnGeneralError_();
                    break;
            }

            // Runs after the switch, so a reply that just set Claiming, or left it set, arms the
            // next one-shot poll. This is the step that keeps status polling going.
            if (State.HasFlag(CloudSetupState.Claiming))
            {
                StarClaimingStatusUpdateTimer_();
            }
        }

        private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
        {
            // The page closes itself once the cluster becomes unavailable or loses authentication.
            if (!clusterInfo.IsAvailable || !clusterInfo.IsAuthenticated)
            {
                Close();
            }
        }

        private void OnGeneralError_()
        {
            State &= ~CloudSetupState.Connecting;
            State |= CloudSetupState.Error;
            ErrorMessage = Localization.GetString("CloudSettingsError");

            // Both checks run. If Connect and DisconnectConfrim were both set, Close wins because
            // it is assigned last.
            if (State.HasFlag(CloudSetupState.Connect))
            {
                SetupButtons = SetupButtonType.Ok;
            }

            if (State.HasFlag(CloudSetupState.DisconnectConfrim))
            {
                SetupButtons = SetupButtonType.Close;
            }
        }

        private void OnStatusTimerTick_(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread, because the timer has no SynchronizingObject. It sends
            // a poll only while the claim is still pending, and the reply then re-arms the timer.
            if (!(SelectedObject?.ToClusterGid).IsCloudClaimingSupported(null))
                return;

            if (State.HasFlag(CloudSetupState.Claiming))
            {
                m_cloudManager.AnonymousClaimStatusUpdateRequest(SelectedObject.ToClusterGid, ErrorHandler_);
            }
        }

        private void OnSuccess_()
        {
            // Anonymous claims stay pending as Claiming until the status poll or a status event
            // reports them claimed. Activation-code claims go straight to ClaimedConnecting.
            if (State.HasFlag(CloudSetupState.Connect))
            {
                if (ClaimingMethod.HasFlag(CloudClaimingMethod.Anonymous))
                {
                    // The selected user is marked cloud-enabled and saved through the user manager
                    // only after the server accepted the anonymous claim.
                    EnableCloudUser_(SelectedUser);
                    SaveUserChanges_(SelectedUser);
                    SetupButtons = SetupButtonType.Cancel | SetupButtonType.Close;
                    State = CloudSetupState.Claiming;
                }
                else
                {
                    SetupButtons = SetupButtonType.Close;
                    State = CloudSetupState.ClaimedConnecting;
                }
            }

            // These checks read State after any assignment above, so the state set by an earlier
            // branch is what later branches test.
            if (State.HasFlag(CloudSetupState.DisconnectConfrim))
            {
                SetupButtons = SetupButtonType.Cancel;
                State = CloudSetupState.Disconnected;
            }

            if (State.HasFlag(CloudSetupState.CancelClaiming))
            {
                SetupButtons = SetupButtonType.Ok;
                State = CloudSetupState.Connect;
            }
        }

        private void OnSwitchClaimingMehtod_()
        {
            // Resetting to plain Connect clears any error flags left by a failed attempt on the
            // other method.
            State = CloudSetupState.Connect;

            // Any value other than Anonymous, including none, switches to Anonymous.
            ClaimingMethod = ClaimingMethod == CloudClaimingMethod.Anonymous
                ? CloudClaimingMethod.ActivationCode
                : CloudClaimingMethod.Anonymous;

            UpdateConnectButtonState_();
        }

        private void OnUserManagerLoaded_(Error error, ClusterGid clusterId)
        {
            if (error == Error.Success)
            {
                // The full loaded list is fed in as additions, so the same code path seeds the map
                // and applies later changes.
                OnUsersChanged_(m_userMgr.Users, Enumerable.Empty<UserGid>());
                m_userMgr.UsersChanged += OnUsersChanged_;
            }
            else
            {
                OnGeneralError_();
            }
        }

        private void OnUsersChanged_(IEnumerable<User> addedUsers, IEnumerable<UserGid> removedUsers)
        {
            foreach (var user in addedUsers)
            {
                // Indexer assignment replaces an existing proxy with the same id rather than
                // failing on a duplicate.
                m_users[user.Id] = new UserProxy(m_userMgr, user, Enumerable.Empty<Group>(), false);
            }

            foreach (var userId in removedUsers)
            {
                // Ids not in the map are skipped. Removed proxies are disposed before leaving the
                // map.
                if (m_users.TryGetValue(userId, out var u))
                {
                    u.Dispose();
                    m_users.Remove(userId);
                }
            }

            RaisePropertyChanged_(nameof(Users));
        }

        private void SaveUserChanges_(UserProxy user)
        {
            if (user?.User != null)
            {
                // The save is skipped when there is no proxy, no underlying user, or no user
                // manager yet.
                m_userMgr?.AddUpdate(user.User);
            }
        }

        private void SetCloudSetupState_(CloudStatus status)
        {
            // Maps the site status reported when the page opens to an initial page state. An
            // unknown status falls to UnexpectedError, and only Claiming starts polling at this
            // point.
            switch (status)
            {
                case CloudStatus.Claimed:
                    SetupButtons = SetupButtonType.Close;
                    State = CloudSetupState.Disconnect;
                    break;
                case CloudStatus.ClaimedConnecting:
                    SetupButtons = SetupButtonType.Close;
                    State = CloudSetupState.ClaimedConnecting;
                    break;
                case CloudStatus.ClaimedError:
                    SetupButtons = SetupButtonType.Ok;
                    State = CloudSetupState.Connect;
                    break;
                case CloudStatus.ClaimedUnreachable:
                    SetupButtons = SetupButtonType.Cancel;
                    State = CloudSetupState.Unreachable;
                    break;
                case CloudStatus.Claiming:
                    SetupButtons = SetupButtonType.Cancel | SetupButtonType.Close;
                    State = CloudSetupState.Claiming;
                    StarClaimingStatusUpdateTimer_();
                    break;
                case CloudStatus.ClaimingUnreachable:
                    SetupButtons = SetupButtonType.Cancel;
                    State = CloudSetupState.Unreachable;
                    break;
                case CloudStatus.Unclaimable:
                    SetupButtons = SetupButtonType.Cancel;
                    State = CloudSetupState.Unclaimable;
                    break;
                case CloudStatus.Unreachable:
                    SetupButtons = SetupButtonType.Cancel;
                    State = CloudSetupState.Unreachable;
                    break;
                case CloudStatus.NotSupported:
                    SetupButtons = SetupButtonType.Cancel;
                    State = CloudSetupState.NotSupported;
                    break;
                default:
                    SetupButtons = SetupButtonType.Cancel;
                    State = CloudSetupState.UnexpectedError;
                    break;
            }
        }

        private void SetDefaultClaimingMethod_()
        {
            // Anonymous is preferred when both capabilities are present. With neither,
            // ClaimingMethod keeps its previous value.
            if (Capabilities.HasFlag(CloudCapabilities.Anonymous))
            {
                ClaimingMethod = CloudClaimingMethod.Anonymous;
            }
            else if (Capabilities.HasFlag(CloudCapabilities.Activation))
            {
                ClaimingMethod = CloudClaimingMethod.ActivationCode;
            }
        }

        private void SetDefaultEmail_()
        {
            if (SelectedUser == null)
                return;

            // The existing cloud username takes precedence over the account email. An address
            // failing validation is skipped, and with neither valid the field is cleared.
            if(IsValidEmailAddress_(m_selectedUser.CloudUsername))
            {
                EmailAddress = m_selectedUser.CloudUsername;
            }
            else if(IsValidEmailAddress_(m_selectedUser.EmailAddress))
            {
                EmailAddress = m_selectedUser.EmailAddress;
            }
            else
            {
                EmailAddress = string.Empty;
            }
            
        }

        private void StarClaimingStatusUpdateTimer_()
        {
            // AutoReset is false, so the timer fires once. For example, a configured 5 seconds
            // gives an Interval of 5000 ms and a single tick.
            m_statusTimer = new Timer
            {
                Interval = TimeSpan.FromSeconds(m_cloudStatusIntervalSeconds).TotalMilliseconds,
                AutoReset = false
            };

            m_statusTimer.Elapsed += OnStatusTimerTick_;
            m_statusTimer.Start();
        }

        private void UpdateConnectButtonState_()
        {
            // Exact comparisons, unlike the HasFlag tests elsewhere. If the method is neither
            // value, the command's Enabled state is left as it was.
            if (ClaimingMethod == CloudClaimingMethod.ActivationCode)
            {
                ConnectCommand.Enabled = IsValidActivationCode_(m_activationCode);
            }
            else if(ClaimingMethod == CloudClaimingMethod.Anonymous)
            {
                // Anonymous claims need a valid email and a chosen user, because the request sends
                // that user's id.
                ConnectCommand.Enabled = IsValidEmailAddress_(m_emailAddress) && SelectedUser != null;
            }
        }

        private void UpdateUserCloudUsername_(string emailAddress)
        {
            if (m_selectedUser == null)
            {
                return;
            }

            if (emailAddress == null)
            {
                return;
            }

            // Invalid addresses leave the user's existing cloud username untouched.
            if(!IsValidEmailAddress_(emailAddress))
            {
                return;
            }

            m_selectedUser.CloudUsername = emailAddress;
        }
    }
}
