/*
 * Keeps a live map from gid to name of the cluster's shared identity watch lists, for use in a
 * picker. It opens a directory view on the shared watch list path and decodes each changed value
 * into a watch list. Invalid entries and any gid on the ignore list are dropped. When a path is
 * deleted, the entry whose gid string matches the path's last segment is removed. Dispose detaches
 * the handlers and disposes the view, so the owner must call it when done.
 */
using GuiClr.Controls;
using System.Collections.Generic;
using System.Linq;
using GuiClr.Directory;
using EagleClr;
using GuiClr.App;
using System;
using GuiClr.Configs;
using GuiClr.Iotas;
using System.IO;
using IReadOnlyDirectoryView = GuiClr.App.IReadOnlyDirectoryView;

namespace GuiClr.Forms
{
    public class IdentityWatchListProxy : ProxyBase, IDisposable
    {
        #region Constructors

        /// <summary>
        /// Builds its own FormsDirectoryView, and attaches the handlers before Open so that values
        /// reported while opening reach them.
        /// </summary>
        public IdentityWatchListProxy(ClusterGid cluster, IDialogService dialogService)
        {
            m_cluster = cluster;
            m_dialogService = dialogService;
            m_directoryView = CreateNewView_();
            m_directoryView.ValueChanged += OnValueChanged_;
            m_directoryView.ValueDeleted += OnValueDeleted_;
            m_directoryView.Open(new string[] { "/Setup/Identity/Shared/WatchLists/*" }, OnViewOpened_);
        }

        public IdentityWatchListProxy(ClusterGid cluster, IDialogService dialogService, params Gid[] watchListGids)
           : this(cluster, dialogService)
        {
            // Gids passed here are left out of WatchLists by OnValueChanged_.
            m_ignoredWatchListGids = watchListGids.ToList();
        }

        public IdentityWatchListProxy(ClusterGid cluster, IReadOnlyDirectoryView directoryView, IDialogService dialogService, params Gid[] watchListGids)
        {
            m_cluster = cluster;
            m_dialogService = dialogService;
            m_ignoredWatchListGids = watchListGids.ToList();
            // Takes a supplied view instead of creating one; a null view throws before any handler
            // is attached.
            m_directoryView = directoryView ?? throw new ArgumentNullException(nameof(directoryView));
            m_directoryView.ValueChanged += OnValueChanged_;
            m_directoryView.ValueDeleted += OnValueDeleted_;
            m_directoryView.Open(new string[] { "/Setup/Identity/Shared/WatchLists/*" }, OnViewOpened_);
        }

        #endregion Constructors

        #region Public Interface - Properties

        public Dictionary<IdentityWatchListGid, string> WatchLists { get; set; } = new Dictionary<IdentityWatchListGid, string>();

        /// <summary>
        /// OnValueChanged_ resets this to the first key of WatchLists on every accepted change.
        /// </summary>
        public IdentityWatchListGid SelectedWatchList { get; set; }

        #endregion Public Interface - Properties

        #region Public Interface - Methods

        public void Dispose()
        {
            if (m_directoryView != null)
            {
                m_directoryView.ValueChanged -= OnValueChanged_;
                m_directoryView.ValueDeleted -= OnValueDeleted_;
                m_directoryView.Dispose();
            }
        }

        #endregion Public Interface - Methods

        #region Private Methods

        /// <summary>
        /// Rejects a decoded watch list that is null or lacks a gid or a name, and logs which part
        /// is missing.
        /// </summary>
        private bool IsWatchListValid_(ProtoBufIdentityWatchList watchList)
        {
            if (watchList == null)
            {
                s_cLogger.Error("Corrupt watchList data, watchList null");
                return false;
            }
            if (watchList.Gid == null)
            {
                s_cLogger.Error("Corrupt watchList data, watchList gid null");
                return false;
            }
            if (watchList.Name == null)
            {
                s_cLogger.Error("Corrupt watchList data, watchList name null");
                return false;
            }
            return true;
        }

        void OnViewOpened_(object obj, Error error)
        {
            // A failed open shows a modal error message; nothing is undone or retried.
            if (ErrorUtil.IsFailure(error))
            {
                m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"),
                            DialogManager.Buttons.Ok, DialogManager.Icon.Error);
            }
        }

        private void OnValueChanged_(string path, Iota value, bool bIsLastValue)
        {
            // Values that are not IotaExtended carry no serialized watch list and are ignored.
            IotaExtended extended = value as IotaExtended;
            if (extended == null)
            {
                return;
            }

            // Only paths containing the shared watch list prefix are decoded, with the cluster as
            // the serialization context.
            if (path.Contains(k_pathIdentityWatchLists))
            {
                var protoWatchList = Serializer.Deserialize<ProtoBufIdentityWatchList>(extended.Value, new SerializationContext(m_cluster));

                if (!IsWatchListValid_(protoWatchList))
                {
                    return;
                }

                // A null map is replaced by a new one holding just this entry; otherwise the entry
                // is added, or its name is overwritten. In both branches ignored gids are skipped,
                // the selection moves to the first key the map enumerates, and change is raised
                // for both properties.
                if (WatchLists == null && !m_ignoredWatchListGids.Contains(protoWatchList.Gid))
                {
                    WatchLists = new Dictionary<IdentityWatchListGid, string>()
                    {
                        { protoWatchList.Gid as IdentityWatchListGid, protoWatchList.Name }
                    };
                    SelectedWatchList = WatchLists.FirstOrDefault().Key;
                    RaisePropertyChanged_(nameof(WatchLists), nameof(SelectedWatchList));
                }
                else if (!m_ignoredWatchListGids.Contains(protoWatchList.Gid))
                {
                    WatchLists[protoWatchList.Gid as IdentityWatchListGid] = protoWatchList.Name;
                    SelectedWatchList = WatchLists.FirstOrDefault().Key;
                    RaisePropertyChanged_(nameof(WatchLists), nameof(SelectedWatchList));
                }
            }
        }

        /// <summary>
        /// Deleting a path such as .../WatchLists/X removes the entry whose gid string is X; a path
        /// with no match yields the default pair, which is skipped.
        /// </summary>
        private void OnValueDeleted_(string path, bool bIsLastValue)
        {
            if (WatchLists != null)
            {
                KeyValuePair<IdentityWatchListGid, string> watchListToRemove = GetWatchListFromPath_(path);

                if (!watchListToRemove.Equals(default(KeyValuePair<IdentityWatchListGid, string>)))
                {
                    WatchLists.Remove(watchListToRemove.Key);
                }
            }
        }

        private ReadOnlyDirectoryView CreateNewView_()
        {
            var view = new FormsDirectoryView(m_cluster);

            if (view == null)
            {
                m_dialogService.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                return null;
            }

            // The new view starts with a reference count of one.
            view.IncreaseRefCount();
            view.Initialize();
            return view;
        }

        private KeyValuePair<IdentityWatchListGid, string> GetWatchListFromPath_(string path)
        {
            // Compares only the last path segment, so the rest of the path plays no part in the
            // match.
            return WatchLists.FirstOrDefault(watchList => { return Path.GetFileName(path).Equals(GetWatchListPathIdentifier_(watchList)); });
        }

        private string GetWatchListPathIdentifier_(KeyValuePair<IdentityWatchListGid, string> appearanceWatchList)
        {
            // IdentityWatchList uses its gid to mark its path
            return appearanceWatchList.Key?.GidAsString;
        }

        #endregion Private Methods

        #region Private Fields

        private IReadOnlyDirectoryView m_directoryView;
        private readonly IDialogService m_dialogService;
        private ClusterGid m_cluster;
        private List<Gid> m_ignoredWatchListGids = new List<Gid>();
        private static readonly Logger s_cLogger = new Logger("GuiClr.Forms.IdentityWatchListProxy");
        private const string k_pathIdentityWatchLists = "/Setup/Identity/Shared/WatchLists";

        #endregion Private Fields
    }
}
