/*
 * Backs a dialog in which the user chooses which existing, disconnected device on a server a newly
 * found camera connection will replace, and sets the replacing device's parent, API and secure
 * connection type. The constructor builds the server list, then builds one DeviceInfoProxy for the
 * replacing device, and from the first sorted server it derives the parent, the API choices, the
 * candidate list and the connection type. Setting Server reruns those same updates in a fixed
 * order, because each of them reads m_server and m_replacingDevices. The OK command validates the
 * chosen device and, for factory default devices, the credentials, then raises RequestClose(true).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Data;
using System.Windows.Documents;
using EagleClr;
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    internal partial class DeviceReplacementPropsForm : ProxyBase, IClosable, IDisposable
    {
        #region IClosable implementation
        /// <summary>
        /// Raised with true both by Close and by an OK command that passes validation; no shown
        /// code raises it with false.
        /// </summary>
        public event BoolHandler    RequestClose;
        public virtual void         Dispose()
        {
        }
        public virtual void         Close()
        {
            if (null != RequestClose)
            {
                RequestClose(true);
            }

            // Listeners are notified before Dispose runs, so they still see an undisposed form.
            Dispose();
        }
        public void                 Closed()
        {
        }
        #endregion

        #region Construction

        /// <summary>
        /// The order matters: InitializeServers_ sets m_server, and the replacing device must exist
        /// before Parent is set (the setter copies it onto each device), before UpdateApiInfo_
        /// reads the device list, and before the candidate list, which needs the device Gid.
        /// </summary>
        public DeviceReplacementPropsForm(IEnumerable<IServerInfo> targetServers, DeviceConnectionProxy candidateReplacementCamera)
        {
            InitializeServers_(targetServers);
            InitializeConnectionSecurityTypes_();
            InitializeReplacingDevice_(candidateReplacementCamera);
            // Cluster comes from m_server, so with no usable server this sets a null parent on the
            // device.
            Parent = Cluster;
            UpdateApiInfo_();
            UpdateCandidateReplacementDeviceList_();
            UpdateSecureConnectionType_();
            // Both password fields start equal, so the mismatch check passes until one of them is
            // edited.
            Password = "";
            ReEnterPassword = "";
        }

        /// <summary>
        /// Keeps only authenticated, connected servers and selects the first one by name, not the
        /// first one added; given servers named B then A, m_server becomes A. With none, m_server
        /// stays null and ShowServers is false.
        /// </summary>
        private void InitializeServers_(IEnumerable<IServerInfo> targetServers)
        {
            // populate servers list
            foreach (IServerInfo serverInfo in
                from s in targetServers
                where s.IsAuthenticated && s.IsConnected
                select s)
            {
                m_servers.Add(serverInfo);
            }

            // setup the UI view sorter
            ICollectionView view = CollectionViewSource.GetDefaultView(m_servers);
            view.SortDescriptions.Clear();
            SortDescription sortDecs = new SortDescription("Name", ListSortDirection.Ascending);
            view.SortDescriptions.Add(sortDecs);
            view.Refresh();

            if (m_servers.Any())
            {
                view.MoveCurrentToFirst();
                m_server = ((IServerInfo)(view.CurrentItem)).Id;
            }


            ShowServers = m_servers.Any();
        }

        private void InitializeConnectionSecurityTypes_()
        {
            // Only SECURE and UNSECURE are offered, in that order, with localized labels; NEITHER
            // is never a choice.
            m_secureConnectionTypes.Add(new Tuple<string, SecureConnectionTypes>(Localization.GetString("ConnectionFormSupportsSecureConnectionSecure"), EagleClr.SecureConnectionTypes.SECURE));
            m_secureConnectionTypes.Add(new Tuple<string, SecureConnectionTypes>(Localization.GetString("ConnectionFormSupportsSecureConnectionUnsecure"), EagleClr.SecureConnectionTypes.UNSECURE));
        }

        private void InitializeReplacingDevice_(DeviceConnectionProxy candidateReplacementDevice)
        {
            // The Gid is the saved replacement Gid when one exists, else the connection's
            // UniversalId.
            DeviceInfoProxy device = new DeviceInfoProxy(GetDeviceGidForDeviceInfoProxy_(candidateReplacementDevice));
            device.SiblingGid = null;
            device.DisplayName = candidateReplacementDevice.Name;
            // A connection with no endpoint is recorded as NEITHER, and
            // CanChangeSecureConnectionType checks the device's available types, not this value.
            device.SecureConnectionType = candidateReplacementDevice.Endpoint == null ? EagleClr.SecureConnectionTypes.NEITHER :
                candidateReplacementDevice.Endpoint.SecurityType;
            device.IsExistingItem = candidateReplacementDevice.IsAssigned;

            // When a nominated device exists in the catalog, its failover level and connection
            // priority are copied so the replacement keeps them; if the catalog has no root for
            // it, only the id is set.
            if (candidateReplacementDevice.NominatedDeviceId != null)
            {
                device.NominatedDeviceId = candidateReplacementDevice.NominatedDeviceId;
                IRootInfo origDev = GuiManager.Instance.SystemCatalog.GetRoot(candidateReplacementDevice.NominatedDeviceId);

                if (origDev != null)
                {
                    // preserve failover level if it exist
                    device.Failover = origDev.FailoverLevel;

                    // preserve connection priority 
                    device.Priority = origDev.ConnectionPriority;
                }
            }

            m_replacingDevices.Add(device);
        }

        private DeviceGid GetDeviceGidForDeviceInfoProxy_(DeviceConnectionProxy deviceConnectionProxy)
        {
            // Unlike DeviceReplacementUtils.GetIntendedDeviceId, this returns the saved Gid as
            // stored, without converting it to its universal form.
            DeviceGid deviceGid = null;
            if (DeviceReplacementUtils.ShouldUseSavedReplacementDeviceId(deviceConnectionProxy))
            {
                deviceGid = deviceConnectionProxy.SavedReplacementDeviceGid;
            }
            else
            {
                deviceGid = deviceConnectionProxy.UniversalId;
            }

            return deviceGid;
        }

        #endregion

        #region Commands
        public Command      OkCommand
        {
            // A new Command is built on every read, each bound to the same handler.
            get { return new Command(DeviceReplacementPropsFormOkCommand_); }
        }

        private void DeviceReplacementPropsFormOkCommand_()
        {
            // On a failed check ValidateForm_ has already shown the error, and the form stays
            // open.
            if (!ValidateForm_())
            {
                return;
            }

            if (null != RequestClose)
            {
                RequestClose(true);
            }
        }
        #endregion

        #region Public Properties


        /// <summary>
        /// Checks run in order (device selected, passwords match, username present), and only the
        /// first failure shows a dialog. The two credential checks apply only when
        /// ShowLoginCredentials is true; a null or empty Username is rejected.
        /// </summary>
        private bool                        ValidateForm_()
        {
            if (null == m_selectedDeviceToBeReplaced)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("ConnectionFormReplaceDeviceSelectErrorMessage"),
                    Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                return false;
            }

            if (ShowLoginCredentials && Password != ReEnterPassword)
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("PasswordMismatchErrorText"),
                    null, DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return false;
            }

            if (ShowLoginCredentials && String.IsNullOrEmpty(Username))
            {
                DialogManager.ShowModalMessageBox(Localization.GetString("UsernameEmptyErrorText"),
                    null, DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// A device with no connected counterpart at another failover level on a sibling server is
        /// always shown. Otherwise it is shown only if such a counterpart has a saved replacement
        /// id and the same physical address as the replacing device.
        /// </summary>
        private bool                        ShowDeviceInReplacementList_(IRootInfo devRootInfo)
        {
            // Get any other connected failover unit on the server and show this device if its saved
            // replacement map contains the candidate replacement device.
            List<IRootInfo> failoverDevices = GetOtherConnectedFailoverDevices_(devRootInfo);
            // With no counterparts there is no replacement pair to match against, so the device is
            // allowed.
            if (!failoverDevices.Any())
            {
                return true;
            }

            // We should have a replacing device at this point to show it
            DeviceInfoProxy repDevice = m_replacingDevices.FirstOrDefault();
            if (repDevice == null)
            {
                return false;
            }

            foreach (IRootInfo failoverDevice in failoverDevices)
            {
                // is this the replacement pair that is the candidate replacement device?
                if (failoverDevice.SavedReplacementDeviceId != null && repDevice.PhysicalAddressString == failoverDevice.PhysicalAddress)
                {
                    return true;
                }
            }

            return false;
        }
        #region Candidate Replacement Devices
        private ListSortDirection           m_candidateReplacementDeviceSortDirection = ListSortDirection.Descending;
        public Command                      CandidateReplacementDeviceSortCommand
        {
            get { return new Command(null, new ActionWithArgsHandler(OnCandidateReplacementDeviceSort_)); }
        }
        public RootInfoComparable           SelectedReplacementDevice
        {
            get
            {
                return m_selectedDeviceToBeReplaced;
            }
            set
            {
                SetValue_(ref m_selectedDeviceToBeReplaced, value, () => SelectedReplacementDevice);
            }
        }

        
        public IEnumerable                  CandidateReplacementDevices
        {
            get { return m_candidateReplacementDevices; }
        }

        private void                        UpdateCandidateReplacementDeviceList_()
        {
            // Clearing first means a server change never leaves entries from the previous server.
            m_candidateReplacementDevices.Clear();

            // It is imperative we can successfully get an actual device identifier before proceeding
            Gid deviceId = m_replacingDevices.Select(d => d.Gid).OfType<DeviceGid>().FirstOrDefault();
            if (deviceId == null)
            {
                return;
            }

            // Get all devices on this server
            IEnumerable<IRootInfo> devRootInfos = GuiManager.Instance.SystemCatalog.GetRoots(m_server);
            foreach (var devRootInfo in devRootInfos)
            {
                bool isDisconnected = IsDeviceDisconnected_(devRootInfo);
                bool isFactoryDefault = IsDeviceFactoryDefaultState_(devRootInfo);
                bool canSupportDeviceApiType = DeviceReplacementUtils.CanSupportDeviceApiType(devRootInfo.ApiType);

                // A root qualifies only if it is disconnected, not factory default, uses a
                // supported API, does not share the replacing device's MAC, and passes the
                // failover pairing filter.
                if (isDisconnected && !isFactoryDefault && canSupportDeviceApiType &&
                    !HasIdenticalMacAddress_(m_replacingDevices.FirstOrDefault(), devRootInfo) && ShowDeviceInReplacementList_(devRootInfo))
                {
                    // Only these five root types become candidates; every other root type is
                    // skipped without notice.
                    switch (devRootInfo.RootType)
                    {
                        case RootType.ACFAIL:
                        case RootType.ANALOG_CAMERA:
                        case RootType.LX_CAMERA:
                        case RootType.PX_CAMERA:
                        case RootType.WX_CAMERA:
                        {
                            // we really only have to worry about adding this to the candidate devices list
                            m_candidateReplacementDevices.Add(devRootInfo.Id, new RootInfoComparable(devRootInfo));
                            break;
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// A null root counts as disconnected. A root that is connected but inactive (a failover
        /// standby) is not disconnected, and neither is one that is connected, active and error
        /// free. For example, IsConnected true, IsActive true with any connection error gives true,
        /// and IsConnected false always gives true.
        /// </summary>
        private bool                        IsDeviceDisconnected_(IRootInfo devRootInfo)
        {
            bool isDisconnected = true;
            if (devRootInfo != null)
            {
                bool isDeviceConnected = devRootInfo.IsConnected && devRootInfo.IsActive && devRootInfo.ConnectionErrors == ConnectionErrorFlags.NONE;
                bool isDeviceInFailoverState = devRootInfo.IsConnected && !devRootInfo.IsActive;
                isDisconnected = !isDeviceConnected && !isDeviceInFailoverState;
            }
            return isDisconnected;
        }

        
        /// <summary>
        /// A null root gives false. ConnectionErrors is compared for equality with FACTORY_DEFAULT,
        /// so the error path matches only when that is the sole flag set.
        /// </summary>
        private bool                        IsDeviceFactoryDefaultState_(IRootInfo devRootInfo)
        {
            bool isInFactoryDefaultState = false;

            if (devRootInfo != null)
            {
                isInFactoryDefaultState = devRootInfo.IsFactoryDefault || devRootInfo.ConnectionErrors == ConnectionErrorFlags.FACTORY_DEFAULT;
            }


            return isInFactoryDefaultState;
        }

        /// <summary>
        /// Searches every other server in m_server's cluster for devices that are not disconnected,
        /// share rootInfo's DeviceIdString and sit at a different FailoverLevel, which are the
        /// other halves of a failover pair.
        /// </summary>
        private List<IRootInfo>             GetOtherConnectedFailoverDevices_(IRootInfo rootInfo)
        {
            List<IRootInfo> failoverDevices = new List<IRootInfo>();
            var servers = GuiManager.Instance.SystemCatalog.GetServers(m_server.ToClusterGid).ToList();
            foreach (var server in servers.Where(server => server.Id != m_server && server.Id.ToClusterGid == m_server.ToClusterGid))
            {
                foreach (var dev in GuiManager.Instance.SystemCatalog.GetRoots(server.Id))
                {
                    if (!IsDeviceDisconnected_(dev) && dev.FailoverLevel != rootInfo.FailoverLevel && dev.Id.DeviceIdString == rootInfo.Id.DeviceIdString)
                    {
                        failoverDevices.Add(dev);
                    }
                }
            }

            return failoverDevices;
        }

        // We must accept 1 device will not be able to replace itself
        // (in the case of cameras that have the same mac address on all of there channels). To do so, we check
        // here if 'this device being replaced' and 'the device to replace it with' a.k.a. the candidate device
        // have the same Mac Address. Note that even in the case when camA ch1 & camA ch2 have a different
        // candidateReplacmentDevice (i.e. camB ch1 & camC ch2 respectively) we wish to remove any device from
        // the list that share a common MacAddress with the device to replace (i.e. camA). This way the
        // user won't be able to select 2 devices from the same camA.
        private bool                        HasIdenticalMacAddress_(DeviceInfoProxy deviceInfoA, IRootInfo deviceInfoB)
        {
            bool isIndenticalMacAddress = false;

            var deviceGidA = deviceInfoA.Gid as DeviceGid;
            // MACs are compared only when both ids map to the same universal device Gid; otherwise
            // the result is false.
            if (deviceGidA.ToUniversalDeviceGid == deviceInfoB.Id.ToUniversalDeviceGid)
            {
                isIndenticalMacAddress = deviceInfoA.PhysicalAddressString.Equals(deviceInfoB.PhysicalAddress);
            }

            return isIndenticalMacAddress;
        }

        private Dictionary<KeyValuePair<ServerGid, DeviceApiType>, SecureConnectionTypes> m_serverApiSecureConnectionTypes;

        #endregion

        #region Servers
        /// <summary>
        /// Set only in InitializeServers_, and it raises no change notification.
        /// </summary>
        public bool                         ShowServers { get; set; }

        /// <summary>
        /// Derived from m_server on each read, so it is null while no server is set.
        /// </summary>
        public ClusterGid                   Cluster
        {
            get
            {
                if (m_server != null)
                {
                    return m_server.ToClusterGid;
                }

                return null;
            }
        }

        /// <summary>
        /// Setting it also writes the new value into each replacing device's ParentGid, so the
        /// devices follow the selected cluster.
        /// </summary>
        public Gid                          Parent
        {
            get { return m_parent; }
            set 
            { 
                SetValue_(ref m_parent, value, () => Parent);
                foreach (DeviceInfoProxy device in m_replacingDevices)
                {
                    device.ParentGid = m_parent;
                }
            }
        }

        public ServerGid                    Server
        {
            get 
            { 
                return m_server;
            }
            set
            {
                // A null selection is ignored and the previous server stays in effect.
                if (value != null)
                {
                    SetValue_(ref m_server, value, () => Server);
                    // The API list is rebuilt first, because devices recompute their APIs for the
                    // new server. Next come the connection type, the parent and the candidates.
                    // The notifications cover the derived properties that have no setter of their
                    // own.
                    UpdateApiInfo_();
                    UpdateSecureConnectionType_();
                    Parent = Cluster;
                    UpdateCandidateReplacementDeviceList_();
                    RaisePropertyChanged_(() => CandidateReplacementDevices);
                    RaisePropertyChanged_(() => SecureConnectionType);
                    RaisePropertyChanged_(() => SecureConnectionTypes);
                    RaisePropertyChanged_(() => Cluster);
                }
            }
        }

        public ICollectionView              Servers
        {
            get { return CollectionViewSource.GetDefaultView(m_servers); }
        }

        public IList                        ReplacingDevices
        {
            get { return m_replacingDevices; }
        }
        #endregion

        #region SecureConnectionType
        
        public SecureConnectionTypes        SecureConnectionType
        {
            get { return m_secureConnectionType; }
            set
            {
                // Writes the new value onto each replacing device through
                // UpdateDeviceConnectionTypes_.
                SetValue_(ref m_secureConnectionType, value, () => SecureConnectionType);
                UpdateDeviceConnectionTypes_();
            }
        }

        public List<Tuple<string, SecureConnectionTypes>> SecureConnectionTypes
        {
            get { return m_secureConnectionTypes; }
        }

        // Can only change secure connection type if the replacing devices support both secure and unsecure connections
        public bool                         CanChangeSecureConnectionType
        {
            get
            {
                // With no replacing devices, nothing can be changed.
                if (!m_replacingDevices.Any())
                {
                    return false;
                }

                // Each device must have both the SECURE and the UNSECURE flag set; one missing
                // flag on any device locks the choice.
                return m_replacingDevices.All(device => device.AvailableSecureConnectionTypes.HasFlag(EagleClr.SecureConnectionTypes.SECURE) && 
                    device.AvailableSecureConnectionTypes.HasFlag(EagleClr.SecureConnectionTypes.UNSECURE));
            }
        }

        private void                        UpdateDeviceConnectionTypes_()
        {
            foreach (var device in m_replacingDevices)
            {
                device.SecureConnectionType = SecureConnectionType;
            }
        }

        private void                        UpdateSecureConnectionType_()
        {
            DeviceInfoProxy device = m_replacingDevices.FirstOrDefault();
            if (device != null)
            {
                // Goes through the property setter, so the first device's type is also written
                // back to all the other replacing devices.
                SecureConnectionType = device.SecureConnectionType;
            }
        }
        #endregion

        #region ApiInfo
        
        public ApiInfo                      SelectedApi
        {
            get { return m_selectedApi; }
            set
            {
                // Each replacing device gets the selected ApiType; a null selection leaves the
                // devices as they are.
                SetValue_(ref m_selectedApi, value, () => SelectedApi);
                UpdateDevicesApi_();
            }
        }

        public List<ApiInfo>                ApiInfos
        {
            get{ return m_availableApis; }
        }

        public bool                         HasManyApis
        {
            // True only for two or more APIs, since a single API leaves nothing to choose.
            get{ return m_availableApis.Count > 1; }
        }

        private void                        UpdateDevicesApi_()
        {

            if (m_selectedApi == null)
            {
                return;
            }

            foreach (var device in m_replacingDevices)
            {
                device.ApiType = m_selectedApi.ApiType;
            }
        }

        private void                        UpdateApiInfo_()
        {
            m_availableApis.Clear();

            // Make a list of lists
            foreach (var device in m_replacingDevices)
            {
                // Each device recomputes its available APIs against the server list and the
                // current server.
                device.UpdateApiInfo(m_servers, m_server);
            }

            // This replaces the list reference with the first device's list, so the Clear above
            // only empties the old list.
            m_availableApis = m_replacingDevices.Select(d => d.AvailableApiTypes).FirstOrDefault();

            if (m_availableApis.Any())
            {
                // An empty list leaves SelectedApi unchanged.
                SelectedApi = GetDeviceApiToSelect_();
            }

            RaisePropertyChanged_(() => ApiInfos);
            RaisePropertyChanged_(() => HasManyApis);
            
        }

        /// <summary>
        /// Prefers the first NATIVE_API entry and otherwise takes the first entry; for [X,
        /// NATIVE_API, Y] it returns the NATIVE_API one.
        /// </summary>
        private ApiInfo                     GetDeviceApiToSelect_()
        {
            IEnumerable<ApiInfo> nativeApiInfos = m_availableApis.Where(apiInfo => apiInfo.ApiType == DeviceApiType.NATIVE_API);
            if (!nativeApiInfos.Any())
            {
                return m_availableApis.FirstOrDefault();
            }

                return nativeApiInfos.FirstOrDefault();
        }

        #endregion

        private RootInfoComparable          m_selectedDeviceToBeReplaced;
        /// <summary>
        /// Candidates shown for the current server, keyed by device Gid and rebuilt by
        /// UpdateCandidateReplacementDeviceList_.
        /// </summary>
        private ObservableMap<DeviceGid, RootInfoComparable> m_candidateReplacementDevices = new ObservableMap<DeviceGid, RootInfoComparable>();

        private ObservableCollection<IServerInfo> m_servers = new ObservableCollection<IServerInfo>();
        private ServerGid                   m_server;
        private Gid                         m_parent;
        private ApiInfo                     m_selectedApi;
        private List<ApiInfo>               m_availableApis = new List<ApiInfo>();

        private bool                        m_isSecureConnection;
        private SecureConnectionTypes       m_secureConnectionType;
        private List<Tuple<string, SecureConnectionTypes>> m_secureConnectionTypes = new List<Tuple<string,SecureConnectionTypes>>();
        
        /// <summary>
        /// Filled only by InitializeReplacingDevice_, which the constructor calls once, so it holds
        /// the single replacing device.
        /// </summary>
        private List<DeviceInfoProxy>       m_replacingDevices = new List<DeviceInfoProxy>();

        
        #endregion
        #region ILoginCredentials

        /// <summary>
        /// Computed on each read, with no change notification.
        /// </summary>
        public bool ShowLoginCredentials
        {
            get
            {
                return AreAllDevicesInFactoryDefaultState_();
            }
        }

        /// <summary>
        /// False when there are no replacing devices, so credentials are requested only if at least
        /// one exists and every one is factory default.
        /// </summary>
        private bool AreAllDevicesInFactoryDefaultState_()
        {
            if (m_replacingDevices == null || !m_replacingDevices.Any())
            {
                return false;
            }

            return m_replacingDevices.All(d => d.IsFactoryDefault);
        }

        /// <summary>
        /// These plain auto-properties raise no notifications; ValidateForm_ reads them when OK is
        /// pressed.
        /// </summary>
        public string Username { get; set; }
        public string Password { get; set; }
        public string ReEnterPassword { get; set; }

        #endregion
    }
}
