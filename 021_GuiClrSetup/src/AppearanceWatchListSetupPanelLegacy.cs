/*
 * Shows and edits appearance watch lists in a setup panel that reads and writes them through a
 * directory view instead of the add and bulk-add paths, which it turns off. The constructor
 * subscribes to the view's change and delete events and then opens every key under the watch-list
 * base path. Each change or delete is passed to the dispatcher at Background priority, where the
 * WatchLists collection is updated unless the shared cancellation token has fired. Edits set
 * m_changesPending through ChangesPending handlers on each list. Apply_ and RemoveWatch_ serialize
 * whole lists back to the view and commit, and OnCommitDone_ clears the pending flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using EagleClr;
using Localization = EagleClr.Localization;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using System.Collections.Specialized;
using System.Windows;
using System.IO;

namespace GuiClr.Setup
{
    public class AppearanceWatchListSetupPanelLegacy : AppearanceWatchListSetupPanelBase
    {
        public AppearanceWatchListSetupPanelLegacy(ClusterGid clusterGid,
                                                   IDialogService dialogService,
                                                   IDirectoryView directoryView,
                                                   IDispatcherService dispatcherService,
                                                   IWatchListImageService watchListImageService,
                                                   FrameworkElement tabContent,
                                                   GuiManager guiManager = null,
                                                   IZoomActions zoomModeActions = null)
            : base(clusterGid,
                   tabContent,
                   dialogService,
                   dispatcherService,
                   guiManager,
                   zoomModeActions)
        {
            IsVisible = false;
            // Hooked before any list arrives so that OnWatchListsChanged_ can attach the
            // ChangesPending handler to every list added later.
            WatchLists.CollectionChanged += OnWatchListsChanged_;
            m_directoryView = directoryView;
            // Both handlers are attached before Open, so values the view reports while opening are
            // not missed.
            m_directoryView.ValueChanged += OnValueChanged_;
            m_directoryView.ValueDeleted += OnValueDeleted_;

            m_directoryView.Open(new string[] { k_watchListBasePath + "/*" }, OnViewOpened_);

            m_watchListImageService = watchListImageService ?? throw new ArgumentNullException(nameof(watchListImageService));
        }

        protected override void Dispose(bool bDisposing)
        {
            // The base class is disposed first; the local handlers are then removed so the
            // disposed view and collection no longer call back into this panel.
            base.Dispose(bDisposing);

            if (bDisposing)
            {
                if (m_directoryView != null)
                {
                    m_directoryView.ValueChanged -= OnValueChanged_;
                    m_directoryView.ValueDeleted -= OnValueDeleted_;
                    m_directoryView.Dispose();
                }
                WatchLists.CollectionChanged -= OnWatchListsChanged_;
            }
        }

        #region Protected Properties

        protected override bool ChangesPending
        {
            // Becomes true once any watch list or watch reports a change, and goes back to false
            // when a commit completes, whether or not it succeeded.
            get { return m_changesPending; }
        }

        #endregion Protected Properties

        #region Protected Methods

        protected override void OnValueDeleted_(string path, bool bIsLastValue)
        {
            HandleDeletedValues_(path);
        }

        protected override void HandleDeletedValues_(string path)
        {
            // Delete notifications are moved onto the dispatcher, and the work is skipped if the
            // directory token was cancelled between the event and the callback.
            m_dispatcherService.BeginInvoke(DispatcherPriority.Background, () =>
            {
                if (m_directoryCancellationTokenSource.IsCancellationRequested)
                {
                    return;
                }
                IAppearanceWatchList watchListToDelete = GetWatchListFromPath_(path);
                if (watchListToDelete != null)
                {
                    // Both handlers are removed before the list leaves the collection so the
                    // removed list cannot keep marking the panel dirty or asking for watches.
                    watchListToDelete.ChangesPending -= OnChangesPending_;
                    watchListToDelete.AddRequested -= AddWatches_;
                    WatchLists.Remove(watchListToDelete);
                }
            });
        }

        protected override void OnValueChanged_(string path, Iota value, bool bIsLastValue)
        {
            HandleChangedValues_(path, value);
        }

        protected override void HandleChangedValues_(string path, Iota value)
        {
            // Only extended values carry a serialized watch list; any other value type is ignored.
            if (!(value is IotaExtended extendedValue))
            {
                return;
            }

            if (path.Contains(k_watchListsPath))
            {
                // Deserializes on the calling thread with the cluster's context, so an invalid
                // payload is reported before any UI work is queued.
                var protoBufWatchList = Serializer.Deserialize<ProtoBufIdentityWatchList>(
                                            extendedValue.Value,
                                            new SerializationContext(ClusterGid));

                if (!IsWatchListValid_(protoBufWatchList) || WatchLists == null)
                {
                    m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                    return;
                }

                m_dispatcherService.BeginInvoke(DispatcherPriority.Background, () =>
                {
                    if (m_directoryCancellationTokenSource.IsCancellationRequested)
                    {
                        return;
                    }

                    // Lists are matched by Gid and not by path, so a value for a list that is
                    // already shown updates it in place instead of adding a duplicate.
                    int existingIndex = GetWatchListIndexFromGid_(protoBufWatchList.Gid);

                    if (existingIndex == -1)
                    {
                        // The panel's cancellation token is passed in so the new list can stop its
                        // own work when the panel is torn down.
                        AppearanceWatchList newWatchList = new AppearanceWatchList(m_directoryCancellationTokenSource.Token,
                                                                                   ClusterGid,
                                                                                   GuiManager.Instance,
                                                                                   m_dialogService,
                                                                                   m_dispatcherService,
                                                                                   m_watchListImageService,
                                                                                   ConfidenceOptions,
                                                                                   protoBufWatchList,
                                                                                   true);
                        if (string.IsNullOrWhiteSpace(newWatchList.Name))
                        {
                            newWatchList.Name = Localization.GetString("AppearanceWatchListsSetupPanelDefaultWatchListName");
                        }

                        newWatchList.AddRequested += AddWatches_;
                        // Adding raises CollectionChanged, and OnWatchListsChanged_ then attaches
                        // OnChangesPending_ to the new list.
                        WatchLists.Add(newWatchList);
                    }
                    else
                    {
                        // Existing lists are refreshed from the new data with an empty enrollment
                        // array.
                        WatchLists[existingIndex].Update(protoBufWatchList, new IFaceEnrollment[0]);
                    }

                    if (SelectedWatchList == null)
                    {
                        // The first list that arrives becomes the selection; later updates leave
                        // an existing selection alone.
                        SelectedWatchList = WatchLists.FirstOrDefault();
                    }
                });
            }
        }

        protected override void OnChangesPending_()
        {
            m_changesPending = true;
        }

        protected override void RemoveWatch_(object param)
        {
            // Only a FaceEnrollment can be removed; any other command parameter is ignored.
            if (!(param is FaceEnrollment existingWatch))
            {
                return;
            }

            IAppearanceWatchList containingWatchList = WatchLists.FirstOrDefault(watchList => watchList.Gid == existingWatch.WatchListGid);

            if (containingWatchList == null)
            {
                ms_logger.Debug($"Watchlist with GID {existingWatch.WatchListGid} does not exist, so it cannot delete the given watch");
                return;
            }

            existingWatch.ChangesPending -= OnChangesPending_;
            containingWatchList.Watches.Remove(existingWatch);

            MemoryStream faceEnrollmentStream = new MemoryStream();
            // The whole containing list, without the removed watch, is serialized into a new
            // stream and written back over the list's key.
            Serializer.SerializeNonDefaults(faceEnrollmentStream, new ProtoBufIdentityWatchList(containingWatchList), new SerializationContext(ClusterGid));

            m_directoryView.SetValue(GetWatchListPath_(containingWatchList), new IotaExtended(
                typeof(Pb.CmnSys.IdentityWatch.IdentityWatchList).Name, faceEnrollmentStream));
            // The face's own key under the Faces subpath is deleted in the same batch, so one
            // Commit call sends both the list rewrite and the deletion.
            m_directoryView.DeleteKey(k_watchListBasePath + "/Faces/" + existingWatch.FaceGid.GidAsString);

            if (SelectedWatchList == null)
            {
                SelectedWatchList = containingWatchList;
            }

            m_directoryView.Commit(OnCommitDone_);
        }

        protected override void Apply_()
        {
            // Each list gets its own stream, so each value holds only that list's bytes.
            foreach (var watchList in WatchLists)
            {
                var memoryStream = new MemoryStream();
                Serializer.SerializeNonDefaults(memoryStream, new ProtoBufIdentityWatchList(watchList), new SerializationContext(ClusterGid));
                m_directoryView.SetValue(GetWatchListPath_(watchList), new IotaExtended(
                    typeof(Pb.CmnSys.IdentityWatch.IdentityWatchList).Name, memoryStream));
            }

            // One commit covers the writes for every list, and OnCommitDone_ reports the result.
            m_directoryView.Commit(OnCommitDone_);
        }

        private void OnCommitDone_(ViewRequestResult result)
        {
            // The flag is cleared before the error check, so a failed commit also leaves no
            // pending changes, and the panel is closed in that case.
            m_changesPending = false;
            if (ErrorUtil.IsFailure(result.Error))
            {
                ms_logger.Error($"Failed to commit change: {result.Error}");
                m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Error);
                Close();
            }
        }

        private void OnWatchListsChanged_(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // Only added items are handled here; handlers on removed lists are detached in
            // HandleDeletedValues_.
            if (eventArgs.NewItems != null)
            {
                foreach (var item in eventArgs.NewItems.OfType<IAppearanceWatchList>())
                {
                    item.ChangesPending += OnChangesPending_;
                }
            }
        }

        protected override bool CanAddWatchLists_(ClusterGid clusterId)
        {
            // This is not supported in legacy setup.
            return false;
        }

        protected override bool CanBulkAddWatchLists_(ClusterGid clusterId)
        {
            // This is not supported in legacy setup.
            return false;
        }

        #endregion Protected Methods

        #region Private Data

        private readonly IWatchListImageService m_watchListImageService;

        private bool m_changesPending;
        /// <summary>
        /// Not readonly, and Dispose checks it for null before unsubscribing.
        /// </summary>
        private IDirectoryView m_directoryView;

        #endregion Private Data
    }
}
