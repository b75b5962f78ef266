/*
 * Setup page that lists a cluster's shared LPR watch lists and lets the user add, edit and remove
 * them. When a cluster is selected it opens a DirectoryView on the watch-lists path. Each changed
 * value is deserialized on the thread pool into m_watchLists, each deleted value removes the
 * matching entry, and m_licensePlatesInSite keeps a running count of plate entries across the
 * lists. The add, edit and remove commands write to the same view and commit, and they never touch
 * m_watchLists themselves; the map changes only in the view's ValueChanged and ValueDeleted
 * handlers. IsLoading stays true while any deserialization is still pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using GuiClr.Res;

namespace GuiClr.Setup
{
    public class LprWatchListsSetup : DirectorySetupPage, IDisposable
    {
        private DirectoryView m_view;
        /// <summary>
        /// Watch lists keyed by Gid and kept ordered by Name through the Comparison set in the
        /// constructor; this is also the binding source exposed as WatchList.
        /// </summary>
        private ObservableMap<Gid, LprWatchList> m_watchLists = new ObservableMap<Gid, LprWatchList>();
        private const string k_watchListsPath = "/Setup/Lpr/Shared/WatchLists";
        private const float k_defaultConfidenceLevel = .5f;
        /// <summary>
        /// Upper bound on the total plate entries across all lists; a save is refused when the new
        /// total would reach this value, not only when it would exceed it.
        /// </summary>
        private const int k_maxLicensePlatesAllowed = 4100000;
        private LprWatchList m_selectedWatchList;

        /// <summary>
        /// Number of deserializations started in OnValueChanged_ that have not yet finished;
        /// IsLoading is cleared only when this falls back to zero.
        /// </summary>
        private int m_watchlistsLoading;
        private bool m_bIsLoading;
        /// <summary>
        /// Running total of plate entries: each changed list adds its Watches.Count and each
        /// deleted list subtracts it. Add and edit check it against k_maxLicensePlatesAllowed.
        /// </summary>
        private int m_licensePlatesInSite;


        /// ------------------------------------------------------------------------------------

        public LprWatchListsSetup() : base(false)
        {
                       // Orders the map by Name using string.CompareTo, which is
                       // culture-sensitive.
                       m_watchLists.Comparison = (w1, w2) => w1.Name.CompareTo(w2.Name);
                       SetupButtons = SetupButtonType.Assign;
            // The page offers no Cancel, because each command commits its own change to the
            // directory.
            CancelCommand.Available = false;
            AddCommand = new Command(() => AddWatchList_());
            RemoveCommand = new Command(() => RemoveWatchList_());
            EditCommand = new Command(() => EditWatchList_());
        }

        /// ------------------------------------------------------------------------------------

        /// <summary>
        /// The cluster's view of its shared watch lists, which the page reads (OnValueChanged_,
        /// OnValueDeleted_) and writes (add, edit, remove).
        /// </summary>
        protected override void OnSelectObject_()
        {
            base.OnSelectObject_();

            // Only a cluster selection opens a view; for any other object the page gets no
            // directory data.
            var clusterId = SelectedObject as ClusterGid;
            if (clusterId == null)
            {
                return;
            }

            m_view = new DirectoryView(clusterId);
            m_view.ValueChanged += OnValueChanged_;
            m_view.ValueDeleted += OnValueDeleted_;
            m_view.Open(new[] { k_watchListsPath + "/*" }, OnViewOpened_);
        }

        public override void Dispose()
        {
            // m_view is null when no cluster was selected; the handlers are detached before the
            // view is disposed.
            if (m_view != null)
            {
                m_view.ValueChanged -= OnValueChanged_;
                m_view.ValueDeleted -= OnValueDeleted_;
                m_view.Dispose();
            }
            base.Dispose();
        }

        /// ------------------------------------------------------------------------------------

        private void OnViewOpened_(object o, Error error)
        {
            // A failed open leaves the page with no data, so the user is warned and the page
            // closes.
            if (ErrorUtil.IsFailure(error))
            {
                DialogManager.ShowModalMessageBox((string)Localization.GetString("SetupPageLoadingFailedText"),
                    (string)Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK,
                    DialogManager.Icon.Warning);

                Close();
            }
        }

        /// ------------------------------------------------------------------------------------

        private bool IsWatchlistValid_(ProtoBufLprWatchList watchList)
        {
            // Any of the three nulls makes the list unusable; the log names the first one found,
            // checked in the order watchList, Gid, Watches.
            if (watchList == null || watchList.Gid == null || watchList.Watches == null)
            {
                if (watchList == null)
                {
                    ms_logger.Error("Corrupt watchlist data, watchlist null");
                }
                else if (watchList.Gid == null)
                {
                    ms_logger.Error("Corrupt watchlist data, watchlist gid null");
                }
                else if (watchList.Watches == null)
                {
                    ms_logger.Error("Corrupt watchlist data, watchlist watches null");
                }
                return false;
            }

            return true;
        }
        
        /// ------------------------------------------------------------------------------------
        private async void OnValueChanged_(string path, Iota value, bool bIsLastChange)
        {
            // Set on every change, including changes outside the watch-lists path, and cleared at
            // the end only when no deserialization is outstanding.
            IsLoading = true;
            if (path.Contains(k_watchListsPath))
            {
                // A value that isn't an IotaExtended returns early and leaves IsLoading as it was
                // set above.
                if (value is IotaExtended iotaExtended)
                {
                    var protoBufWatchList = new ProtoBufLprWatchList();
                    // Counted before the await so that a second change arriving during this
                    // deserialization keeps IsLoading true. For example, two changes in flight
                    // raise the counter to 2, and it reaches 0 only after both finish.
                    m_watchlistsLoading++;
                    // Deserialization runs on the thread pool; after the await the code resumes on
                    // the caller's synchronization context when there is one, so the map and
                    // counters are updated there.
                    await Task.Run(() =>
                    {
                        protoBufWatchList = Serializer.Deserialize<ProtoBufLprWatchList>(iotaExtended.Value,
                            new SerializationContext(SelectedObject as ClusterGid));
                    });

                    m_watchlistsLoading--;
                    // A corrupt list closes the whole page. The counter has already been
                    // decremented at this point, so it stays balanced.
                    if (IsWatchlistValid_(protoBufWatchList) && m_watchLists != null)
                    {
                        var watchList = new LprWatchList(protoBufWatchList);
                        // A blank name is replaced by a localized placeholder only when at least
                        // one server in the cluster lacks the SiteLprWatchlist capability. If
                        // every server has it, or the cluster has no servers (All is true on an
                        // empty sequence), the name stays blank.
                        if (string.IsNullOrWhiteSpace(watchList.Name))
                        {
                            if (!GuiManager.Instance.SystemCatalog.GetServers(SelectedObject.ToClusterGid)
                                .All(s => s.Caps[ServerCap.SiteLprWatchlist]))
                            {
                                watchList.Name = (string)Localization.GetString("LprWatchListHealedName");
                            }
                        }
                        watchList.Path = path;
                        m_watchLists[watchList.Gid] = watchList;
                        m_licensePlatesInSite += watchList.Watches.Count;
                    }

                    else
                    {
                        Close();
                        return;
                    }
                }
                else
                {
                    return;
                }
            }

            if (m_watchlistsLoading == 0)
            {
                IsLoading = false;
            }
            

        }

        /// ------------------------------------------------------------------------------------

        private void OnValueDeleted_(string path, bool bIsLastValue)
        {
            // Lists are matched by the directory path that OnValueChanged_ stored on them, because
            // the delete event carries only the path.
            var watchList = m_watchLists.FirstOrDefault(c => c.Path == path);

            if (watchList != null)
            {
                // The removed list's entries are taken off the running total before the list
                // leaves the map.
                m_licensePlatesInSite -= m_watchLists[watchList.Gid].Watches.Count;
                m_watchLists.Remove(watchList.Gid);
            }
        }

        /// ------------------------------------------------------------------------------------

        public static ISetupPageInfo Info
        {
            get
            {
                // The availability callback passed here decides whether the page is offered for a
                // given object.
                return new SetupPageInfo<LprWatchListsSetup>((string)Localization.GetString("LprWatchListSetupPageText"),
                    ResourceLoader.GetSvgSource("SvgIconsSetupLprList"),
                    (string)Localization.GetString("SetupCategoryOther"), OnLprSettingsAvailabilityChanged_);
            }
        }

        /// ------------------------------------------------------------------------------------

        protected new static bool OnLprSettingsAvailabilityChanged_(ref SetupAvailabilityInfo info)
        {
            // Offered only for a cluster that isn't flagged as running mixed server versions, and
            // only when the user holds ChangeStorageSettings plus either SetupDevices or
            // ChangeScheduleSettings. For example, SetupDevices with ChangeStorageSettings gives
            // true, while SetupDevices with ChangeScheduleSettings but without
            // ChangeStorageSettings gives false.
            if (info.gid.Type != GidType.Cluster)
            {
                return false;
            }

            if (info.mixedServerVersions) // cannot work in mixed mode
            {
                return false;
            }

            var clusterGid = (ClusterGid)info.gid;
            if ((!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupDevices, clusterGid) &&
                 !GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ChangeScheduleSettings, clusterGid)) ||
                !GuiManager.Instance.PermissionsManager
                    .IsAllowed(Privilege.ChangeStorageSettings, clusterGid))
            {
                return false;
            }

            return true;
        }
        /// ------------------------------------------------------------------------------------

        private void AddWatchList_()
        {
            // The Gid is generated up front so that the key path and the serialized list share it.
            var gid = LprWatchListGid.Generate(SelectedObject as ClusterGid);
            var watchList = new LprWatchList(gid);
            // CanAdd is passed through to the entries dialog.
            var watch = new LprWatchListEntriesSetup(CanAdd,watchList);
            

            if (DialogManager.ShowModalMessageBox(watch,
                (string)Localization.GetString("LprWatchListEntriesAddDialogHeader"), DialogManager.Buttons.OKCancel))
            {
                // The check uses >=, so with 4,099,990 plates already on the site, adding 10 (a
                // total of 4,100,000) is refused and nothing is written.
                if (m_licensePlatesInSite + watch.Watches.Cast<LprWatch>().Count() >= k_maxLicensePlatesAllowed)
                {
                    DialogManager.ShowModalErrorMessageBox(Localization.GetString("LprTooManyLicensePlateError"));
                    return;
                }

                watchList.Watches = new ObservableCollection<LprWatch>(watch.Watches.Cast<LprWatch>());
                watchList.Name = watch.Name;
                watchList.Description = watch.Description;
                // The key is the watch-lists path plus the Gid string, which is the path
                // OnValueDeleted_ later matches against.
                watchList.Path = "/Setup/Lpr/Shared/WatchLists/" + gid.GidAsString;

                var stream = new MemoryStream();
                var context = new SerializationContext(SelectedObject as ClusterGid);
                // Only non-default fields are written, and the cluster context is supplied just as
                // it is for deserialization in OnValueChanged_.
                Serializer.SerializeNonDefaults(stream, new ProtoBufLprWatchList(watchList), context);

                // m_watchLists isn't changed here; it is filled only from the view's ValueChanged
                // events.
                m_view.CreateKey(watchList.Path, new IotaExtended("WatchList", stream));
                m_view.Commit(OnCommitDone_);
            }
        }

        /// ------------------------------------------------------------------------------------

        private void RemoveWatchList_()
        {
            if (m_selectedWatchList == null)
            {
                return;
            }

            // Declining the confirmation leaves everything unchanged.
            if (!DialogManager.ShowModalMessageBox(
                Localization.GetString("LprDeleteWatchListConfirm") % m_selectedWatchList.Name, null,
                DialogManager.Buttons.YesNo, DialogManager.Icon.Question))
            {
                return;
            }

            if (m_selectedWatchList != null)
            {
                // Only the key is deleted here; the map entry and the plate count change only in
                // OnValueDeleted_.
                m_view.DeleteKey(m_selectedWatchList.Path);
                m_view.Commit(OnCommitDone_);
                m_selectedWatchList = null;
            }
        }

        /// ------------------------------------------------------------------------------------

        private void EditWatchList_()
        {
            if (m_selectedWatchList == null || m_selectedWatchList.Gid == null)
            {
                return;
            }

            // SelectedWatch returns m_selectedWatchList, so the dialog starts from the current
            // entries.
            var entriesPage = new LprWatchListEntriesSetup(CanAdd, SelectedWatch);

            if (DialogManager.ShowModalMessageBox(entriesPage,
                (string)Localization.GetString("LprWatchListEntriesEditDialogHeader"), DialogManager.Buttons.OKCancel))
            {
                // The selection is checked again after the modal dialog closes and before it is
                // written to.
                if (m_selectedWatchList == null)
                {
                    return;
                }

                // m_licensePlatesInSite already includes this list's current entries, and the
                // whole edited set is added on top of it for this check.
                if (m_licensePlatesInSite + entriesPage.Watches.Cast<LprWatch>().Count() >= k_maxLicensePlatesAllowed)
                {
                    DialogManager.ShowModalErrorMessageBox(Localization.GetString("LprTooManyLicensePlateError"));
                    return;
                }

                // The selected list object is changed in place, then serialized and written over
                // its existing key with SetValue.
                m_selectedWatchList.Watches =
                    new ObservableCollection<LprWatch>(entriesPage.Watches.OfType<LprWatch>());
                m_selectedWatchList.Name = entriesPage.Name;
                m_selectedWatchList.Description = entriesPage.Description;

                var stream = new MemoryStream();
                var context = new SerializationContext(SelectedObject as ClusterGid);
                Serializer.SerializeNonDefaults(stream, new ProtoBufLprWatchList(m_selectedWatchList), context);

                m_view.SetValue(m_selectedWatchList.Path, new IotaExtended("WatchList", stream));
                m_view.Commit(OnCommitDone_);
            }
        }

        /// ------------------------------------------------------------------------------------

        private void OnCommitDone_(ViewRequestResult result)
        {
            // Commit failures are logged and shown with the same warning text as a failed load;
            // the page stays open and local state is not rolled back.
            if (ErrorUtil.IsFailure(result.Error))
            {
                ms_logger.Error("Failed to commit change: " + result.Error);
                DialogManager.ShowModalMessageBox((string)Localization.GetString("SetupPageLoadingFailedText"),
                    (string)Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Warning);
            }
        }


        /// ------------------------------------------------------------------------------------

        public IEnumerable WatchList
        {
            get
            {
                // Exposed as a non-generic IEnumerable for binding.
                return m_watchLists;
            }
        }

        /// ------------------------------------------------------------------------------------

        public LprWatchList SelectedWatch
        {
            get { return m_selectedWatchList; }
            set
            {
                // CanDelete and CanEdit are derived from the selection, so their changes are
                // announced along with it.
                m_selectedWatchList = value;
                RaisePropertyChanged_(() => SelectedWatch);
                RaisePropertyChanged_(() => CanDelete);
                RaisePropertyChanged_(() => CanEdit);
            }
        }

        /// ------------------------------------------------------------------------------------

        public bool CanEdit
        {
            get
            {
                return SelectedWatch != null;
            }
        }

        /// ------------------------------------------------------------------------------------

        public bool CanDelete
        {
            get
            {
                // Deleting also requires CanAdd, whereas editing needs only a selection.
                return CanAdd && SelectedWatch != null;
            }
        }

        /// ------------------------------------------------------------------------------------

        public bool CanAdd
        {
            // Set only privately; the same value is handed to each entries dialog.
            get;
            private set;
        }

        /// ------------------------------------------------------------------------------------


        public ICommand AddCommand
        {
            get;
            private set;
        }

        /// ------------------------------------------------------------------------------------

        public ICommand RemoveCommand
        {
            get;
            private set;
        }

        /// ------------------------------------------------------------------------------------

        public ICommand EditCommand
        {
            get;
            private set;
        }

        /// ------------------------------------------------------------------------------------

        public bool IsLoading
        {
            get
            {
                return m_bIsLoading;
            }

            private set
            {
                SetValue_(ref m_bIsLoading, value, () => IsLoading);
            }
        }
    }
}
