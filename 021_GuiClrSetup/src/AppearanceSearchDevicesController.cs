/*
 * Shows and edits per-device Appearance Search and Face Match enable flags held in the directory,
 * alongside a per-device load limit. Directory change notifications update AnalyticEntityItem
 * rows. User toggles queue boolean iotas in a dictionary keyed by directory path. SubmitChanges or
 * CommitChanges prunes that queue and writes it through a separate DirectoryView in rounds of
 * open, submit and commit, then reopens the reading view and returns the page state to Default.
 * Face Match availability is total site licenses minus used licenses minus a running count of
 * uncommitted selections; it decides whether unselected rows may still choose Face Match.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Directory;
using GuiClr.Iotas;

namespace GuiClr.Setup
{
    public class AppearanceSearchDevicesController : LoadReaderBase, ISetupDataSource
    {
        /// <summary>
        /// {0} is filled with the device id string, so splitting the path on '/' gives "", "Setup",
        /// "Devices", id, and so on, which is why the id is read from index 3.
        /// </summary>
        private const string k_directoryAppearanceSearchPath = "/Setup/Devices/{0}/Analytics/AppearanceSearchEnable";
        private const string k_directoryFaceMatchPath = "/Setup/Devices/{0}/Analytics/FaceMatchEnable";
        /// <summary>
        /// Keyed by full directory path, so toggling the same device flag again overwrites its
        /// entry and the latest value wins.
        /// </summary>
        private readonly Dictionary<string, Iota> m_pendingUpdates = new Dictionary<string, Iota>();

        private IGuiManagerBase m_guiManager;
        private ServerGid m_serverGid;
        private ISiteLicensesInfo m_siteLicensesInfo;
        private int m_availableFaceMatchLicenses;
        private int m_usedFaceMatchLicenses;
        private int m_totalFaceMatchLicenses;
        private Action<object, Error> m_errorCallback;
        /// <summary>
        /// Only counted here; callers increment and decrement it, and this class never acts on its
        /// value.
        /// </summary>
        private int m_refCount;
        /// <summary>
        /// Net Face Match selections since the last completed update: +1 per check, -1 per uncheck.
        /// It resets to 0 in OnUpdatesCompleted_.
        /// </summary>
        private int m_faceMatchSelectionDelta;
        private SetupDataSourceState m_state = SetupDataSourceState.Default;

        #region Construction / Initialization

        public AppearanceSearchDevicesController(ISiteLicensesInfo siteLicensesInfo, IDirectoryView directoryView = null, IGuiManagerBase guiManager = null) 
            : base(directoryView)
        {
            // When no manager is passed, the shared GuiManager instance is used, and its
            // SystemCatalog drives the capability checks in the filter.
            if (guiManager == null)
                guiManager = GuiManager.Instance;
            m_guiManager = guiManager;
            m_siteLicensesInfo = siteLicensesInfo;
            if (m_siteLicensesInfo != null)
            {
                // Runs once before subscribing, so the license counts are filled in even if no
                // change event ever fires.
                OnLicenseChanged_(m_siteLicensesInfo);
                m_siteLicensesInfo.SiteLicensesChanged += OnLicenseChanged_;
            }

            // These wildcard patterns match every device's two enable flags and the load-limit
            // status value, the three kinds of path that OnDirectoryValueChanged_ handles.
            m_directoryLocations.Add("/Setup/Devices/*/Analytics/AppearanceSearchEnable");
            m_directoryLocations.Add("/Setup/Devices/*/Analytics/FaceMatchEnable");
            m_directoryLocations.Add("/Status/LocalSystemHealth/AnalyticsService/MaxAppearanceSearchLoadPerDevice");
        }
        
        /// <summary>
        /// Zero until MaxAppearanceSearchLoadPerDevice arrives; it then becomes the BaseLoad of
        /// every row, both existing and newly added.
        /// </summary>
        public float LoadPerDevice { get; private set; }

        public override void Open(ServerGid serverId, Action<object, Error> errorCallback)
        {
            // Both values are kept because the failure and completion paths reopen the view with
            // them. Until Open supplies a server, SendDeviceUpdate_ returns without writing
            // anything.
            m_serverGid = serverId;
            m_errorCallback = errorCallback;
            base.Open(serverId, errorCallback);
        }

        public int TotalFaceMatchLicenses => m_totalFaceMatchLicenses;

        #endregion

        #region ISetupDataSource

        public SetupDataSourceState State
        {
            get { return m_state;
                
            }
            set
            {
                // Every assignment raises PageStateChanged, even when the state does not change.
                m_state = value;
                if (PageStateChanged != null)
                {
                    PageStateChanged(m_state);
                }
            }
        }

        public Error Error { get; set; }
        public bool IsPendingCommit { get; set; }
        public bool IsPendingRevert { get; set; }

        public event ResultHandler CommitDone;
        public event SetupDataSourceStateHandler PageStateChanged;

        public void DecreaseRefCount()
        {
            m_refCount--;
        }

        public int IncreaseRefCount()
        {
            return ++m_refCount;
        }

        public void Initialize()
        {
        }

        public void RestoreDefaults()
        {
            // not needed
        }

        public void RevertChanges()
        {
            State = SetupDataSourceState.Reverting;
            Revert();
        }

        /// <summary>
        /// Returns at once when no CommitDone handler is attached. Otherwise it enters Submitting,
        /// drops pending entries that no longer apply, and starts sending. CommitChanges follows
        /// the same path.
        /// </summary>
        public void SubmitChanges(bool bIgnoreNonErrorResults)
        {
            if (CommitDone == null)
                return;

            State = SetupDataSourceState.Submitting;
            ValidatePendingUpdates_();
            SendDeviceUpdates_();
        }

        public void CommitChanges(bool bIgnoreNonErrorResults)
        {
            if (CommitDone == null)
                return;

            State = SetupDataSourceState.Submitting;
            ValidatePendingUpdates_();
            SendDeviceUpdates_();
        }

        /// <summary>
        /// Example: with 10 total licenses, 7 used and a delta of 2, one license is available, so
        /// unselected rows may still select Face Match. A further check raises the delta to 3,
        /// leaving 0 available, and those rows become restricted.
        /// </summary>
        public void UpdateCheckedFaceMatchDevices(bool isSelected)
        {
            if (isSelected)
            {
                m_faceMatchSelectionDelta++;
            }
            else
            {
                m_faceMatchSelectionDelta--;
            }

            RestrictAnalyticsBasedOnLicenses_();

        }
        #endregion

        #region TableController Overrides

        protected override void OnEntityAppearanceSearchSelected_(AnalyticEntityItem entity)
        {
            // The Appearance Search change is queued first. When it leaves a row with Face Match
            // on but Appearance Search off, Face Match is cleared and the license delta is
            // decremented.
            AddAppearanceSearchPendingUpdate_(entity);

            // Turning off Appearance Search with Face Match selected causes Face Match to turn off
            // as well.
            if (entity.IsFaceMatchSelected && !entity.IsAppearanceSearchSelected)
            {
                entity.IsFaceMatchSelected = false;
                UpdateCheckedFaceMatchDevices(false);
            }
        }

        protected override void OnEntityFaceMatchSelected_(AnalyticEntityItem entity)
        {
            AddFaceMatchPendingUpdate_(entity);
        }

        protected override void SetCollectionComparison()
        {
            // An ordinal comparison orders device names by character code, so the order is
            // case-sensitive and does not depend on culture.
            AnalyticEntities.Comparison = (lhs, rhs) =>
                                          string.CompareOrdinal(lhs.DeviceName, rhs.DeviceName);
        }

        protected override void SetCollectionFilter()
        {
            // A row is listed only if it is visible, its device is connected, it has the server
            // Appearance Search capability, and its analytics do not run server-side on a remote
            // server.
            AnalyticEntities.Filter = e => e.IsVisible &&
                                           e.IsDeviceConnected &&
                                           HasAppearanceSearchCap_(e.DeviceGid) &&
                                           !DeviceOps.HasRemoteServerSideAnalytics(e.DeviceGid, m_guiManager.SystemCatalog);
        }

        protected override void OnCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems == null)
                    return;

                // New rows receive the current per-device load before the base class handles the
                // change.
                foreach (var newItem in e.NewItems)
                {
                    ((AnalyticEntityItem) newItem).BaseLoad = LoadPerDevice;
                }
            }

            base.OnCollectionChanged_(sender, e);
        }
        #endregion

        #region DirectoryView Overrides
        protected override void OnDirectoryValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            // The three path checks are independent, and values of an unexpected Iota type are
            // ignored. A path with fewer than four segments returns from the whole method, so the
            // license restriction step at the end is skipped.
            if (path.Contains("/MaxAppearanceSearchLoadPerDevice"))
            {
                if (value is IotaFloat)
                {
                    LoadPerDevice = (value as IotaFloat).Value;
                    UpdateDeviceLoads_(LoadPerDevice);
                    RecalculateTotalLoads_();
                    // HasLoadValues is set only after every row's load and the totals have been
                    // recomputed.
                    HasLoadValues = true;
                }
            }

            if (path.Contains("/Analytics/AppearanceSearchEnable"))
            {
                if (value is IotaBool)
                {
                    string[] parts = path.Split('/');
                    if (parts.Length < 4)
                        return;

                    string deviceId = parts[3];
                    // The lookup covers all rows, including those hidden by the filter. A device
                    // id with no row is ignored.
                    AnalyticEntityItem entity = AnalyticEntities.AllValues.FirstOrDefault(e => e.DeviceGid.DeviceIdString == deviceId);
                    if (entity != null)
                    {
                        entity.IsAppearanceSearchSelected = (value as IotaBool).Value;
                    }
                }
            }

            if (path.Contains("/Analytics/FaceMatchEnable") && value is IotaBool)
            {
                string[] parts = path.Split('/');
                if (parts.Length < 4)
                    return;

                string deviceId = parts[3];
                AnalyticEntityItem entity = AnalyticEntities.AllValues.FirstOrDefault(e => e.DeviceGid.DeviceIdString == deviceId);
                if (entity != null)
                {
                    entity.IsFaceMatchSelected = (value as IotaBool).Value;
                }
            }

            // Restrictions are re-evaluated only on the last change of a batch, and only while no
            // submit or revert is in progress.
            if (State == SetupDataSourceState.Default && bIsLastChange)
            {
                RestrictAnalyticsBasedOnLicenses_();
            }
        }
        #endregion

        #region Load Support
        private void UpdateDeviceLoads_(float deviceLoad)
        {
            // Overwrites BaseLoad on every row, filtered or not.
            foreach (AnalyticEntityItem entity in AnalyticEntities.AllValues)
            {
                entity.BaseLoad = deviceLoad;
            }
        }
        #endregion

        #region Pending Updates Support
        private void SendDeviceUpdates_()
        {
            // With nothing pending, the page returns to Default without opening any view.
            if (!m_pendingUpdates.Any())
            {
                State = SetupDataSourceState.Default;
                return;
            }

            SendDeviceUpdate_();
        }

        private void SendDeviceUpdate_()
        {
            if (!m_pendingUpdates.Any())
            {
                State = SetupDataSourceState.Default;
                return;
            }

            if (m_serverGid == null)
                return;

            // The reading view is closed before writing, and it is reopened in OnUpdatesCompleted_
            // or OnUpdateFailed_.
            CloseDirectoryView_();

            var thisView = new DirectoryView(m_serverGid);
            // Only the first entry the dictionary enumerates is set on the new view, although the
            // view is opened for all pending keys.
            var firstUpdate = m_pendingUpdates.FirstOrDefault();
            thisView.SetValue(firstUpdate.Key, firstUpdate.Value);
            
            thisView.Open(m_pendingUpdates.Keys.ToArray(), (thisOpenView, openError) =>
            {
                if (openError.IsFailure())
                {
                    OnUpdateFailed_(thisView, openError, openError);
                    return;
                }

                thisView.Submit((result) =>
                {
                    if (result.Error.IsFailure())
                    {
                        OnUpdateFailed_(thisView, result, result.Error);
                    }
                    else 
                    {
                        // Each result key is reported through CommitDone and removed from the
                        // queue. After a successful commit, this method runs again while entries
                        // remain, so the queue drains over repeated rounds.
                        foreach (var pair in result.Results)
                        {
                            if (result.Error.IsSuccess())
                            {
                                RaiseCommitDone_(pair.Key, pair.Value);
                                m_pendingUpdates.Remove(m_pendingUpdates.Keys.First(key => key == pair.Key));
                            }
                        }

                        thisView.Commit((commitResult) =>
                                        {
                                            if (commitResult.Error.IsFailure())
                                            {
                                                // A failed commit reports the submit result as the
                                                // sender, together with the commit error.
                                                OnUpdateFailed_(thisView, result, commitResult.Error);
                                            }
                                            else
                                            {
                                                // Each round's write view is disposed before the
                                                // next round begins or the update completes.
                                                thisView.Dispose();

                                                if (m_pendingUpdates.Any())
                                                {
                                                    SendDeviceUpdate_();
                                                }
                                                else
                                                {
                                                    OnUpdatesCompleted_();  
                                                }
                                            }
                                        });
                    }

                    
                });
            });
        }

        /// <summary>
        /// A failed open, submit or commit is reported, its write view disposed and the read view
        /// reopened, so the page returns to Default.
        /// </summary>
        private void OnUpdateFailed_(DirectoryView thisView, object sender, Error error)
        {
            // Entries not yet removed remain in m_pendingUpdates, so a later submit sends them
            // again.
            m_errorCallback(sender, error);
            thisView.Dispose();
            Open(m_serverGid, m_errorCallback);
            State = SetupDataSourceState.Default;
        }

        private void OnUpdatesCompleted_()
        {
            // The delta returns to zero, so Face Match availability is computed again from the
            // site license counts alone.
            OnCommit();
            m_faceMatchSelectionDelta = 0;
            Open(m_serverGid, m_errorCallback);
            State = SetupDataSourceState.Default;
        }

        private void RaiseCommitDone_(string id, Result result)
        {
            if (CommitDone != null)
            {
                // Handlers always receive 0 as the first argument, followed by the directory path
                // as the id.
                CommitDone(0, id, result);
            }
        }

        private void ValidatePendingUpdates_()
        {
            if (!m_pendingUpdates.Any()) return;
            
            ClearDevicesNoLongerConnected_();
            ClearDevicesUserSelectedBackToInitialState_();
        }

        /// <summary>
        /// For a row that is disconnected or no longer selectable, both its Appearance Search and
        /// Face Match entries are removed.
        /// </summary>
        private void ClearDevicesNoLongerConnected_()
        {
            // Devices may be disconnected while changes are pending
            foreach (DeviceGid gid in AnalyticEntities.AllValues.Where(e => !e.IsDeviceConnected || (!e.IsAppearanceSearchSelectable)).ToList().Select(x => x.DeviceGid))
            {
                var path = CreateAppearanceSearchDirectoryPath_(gid);
                m_pendingUpdates.Remove(path);

                path = CreateFaceMatchDirectoryPath_(gid);
                m_pendingUpdates.Remove(path);
            }
        }

        private void ClearDevicesUserSelectedBackToInitialState_()
        {
            // Drops entries whose current value equals the cached initial value. For example,
            // toggling on, off and back on leaves a queued true that matches a cached true, so
            // nothing is sent.
            foreach (DeviceGid gid in AnalyticEntities.AllValues.Where(e => e.IsAppearanceSearchSelected == e.IsAppearanceSearchSelectedCache).ToList().Select(x => x.DeviceGid))
            {
                string path = CreateAppearanceSearchDirectoryPath_(gid);
                m_pendingUpdates.Remove(path);
            }

            foreach (DeviceGid gid in AnalyticEntities.AllValues.Where(e => e.IsFaceMatchSelected == e.IsFaceMatchSelectedCache).ToList().Select(x => x.DeviceGid))
            {
                string path = CreateFaceMatchDirectoryPath_(gid);
                m_pendingUpdates.Remove(path);
            }
        }
        #endregion

        #region Helpers

        private void AddAppearanceSearchPendingUpdate_(AnalyticEntityItem entity)
        {
            var path = CreateAppearanceSearchDirectoryPath_(entity.DeviceGid);
            var iota = new IotaBool(entity.IsAppearanceSearchSelected);

            // Stores the row's current selection and replaces any earlier entry for the same path.
            m_pendingUpdates[path] = iota;
        }

        private void AddFaceMatchPendingUpdate_(AnalyticEntityItem entity)
        {
            var path = CreateFaceMatchDirectoryPath_(entity.DeviceGid);
            var iota = new IotaBool(entity.IsFaceMatchSelected);

            m_pendingUpdates[path] = iota;
        }

        private bool HasAppearanceSearchCap_(DeviceGid deviceGid)
        {
            return DeviceOps.
                HasServerAnalyticsCap(deviceGid, SetupAnalyticCaps.scAppearanceSearchCap, m_guiManager.SystemCatalog);
        }

        private string CreateAppearanceSearchDirectoryPath_(DeviceGid gid)
        {
            return string.Format(k_directoryAppearanceSearchPath, gid.DeviceIdString);
        }

        private string CreateFaceMatchDirectoryPath_(DeviceGid gid)
        {
            return string.Format(k_directoryFaceMatchPath, gid.DeviceIdString);
        }

        private void RestrictAnalyticsBasedOnLicenses_()
        {
            int availableFaceMatchLicenses = m_totalFaceMatchLicenses - m_usedFaceMatchLicenses - m_faceMatchSelectionDelta;

            // Only unselected rows are restricted, so rows that already have Face Match keep it.
            // Availability of 0 or below restricts them, while 1 or more frees them.
            AnalyticEntities.Where(e => !e.IsFaceMatchSelected).ToList()
                .ForEach(e => e.RestrictAnalyticsBasedOnLicenses(availableFaceMatchLicenses > 0));
        }

        private void OnLicenseChanged_(ISiteLicensesInfo siteLicenses)
        {
            // Incomplete license information is ignored, and the previous counts stay in effect.
            if (siteLicenses == null || siteLicenses.LicenseUsages == null || siteLicenses.Licenses == null )
            {
                return ;
            }

            m_usedFaceMatchLicenses = siteLicenses.LicenseUsages.FaceMatchChannelsUsed;
            // The total is the sum of SiteUsageCounts.FaceMatchChannelsUsed over every license,
            // and 0 when there are none. Restrictions are not recomputed here; they use the new
            // counts on their next evaluation.
            m_totalFaceMatchLicenses = siteLicenses.Licenses.Any() ? siteLicenses.Licenses.Sum(l => l.SiteUsageCounts.FaceMatchChannelsUsed) : 0;
        }

        public void Dispose()
        {
            // Unsubscribing first stops license events from reaching this instance after it is
            // disposed.
            if (m_siteLicensesInfo != null)
                m_siteLicensesInfo.SiteLicensesChanged -= OnLicenseChanged_;
            base.Dispose();
        }

        #endregion
    }

}
