using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;

namespace GuiClr.SavedViews
{
    /// <summary>
    /// Hands a model the view panel's current state, when the model must publish it.
    /// </summary>
    public delegate SavedView GetCurrentViewStateHandler();

    /// <summary>
    /// Model of one view panel's saved view and shared session. The view panel's synchronizer
    /// pushes each user change with a Set call; the model keeps the view, and in a shared session
    /// hands the change to every other model in the session through the matching event. Saved
    /// views are the engine's: it keeps them by cluster and reports them to the catalog's
    /// saved-view store (GetSavedViews, GetClusterSavedViews).
    /// </summary>
    public class SavedViewM : IDisposable
    {
        public static SavedViewGid DefaultGid { get { return SavedViewGid.EmptyGid; } }

        private static readonly Dictionary<SharedViewSessionGid, List<SavedViewM>> ms_sessions = new Dictionary<SharedViewSessionGid, List<SavedViewM>>();

        private readonly GetCurrentViewStateHandler m_getCurrentViewState;
        private readonly Dictionary<Gid, ChildPanel> m_armedPanels = new Dictionary<Gid, ChildPanel>();
        private SavedView m_view;

        public SavedViewM(GetCurrentViewStateHandler getCurrentViewState)
        {
            m_getCurrentViewState = getCurrentViewState;
            ViewStateChangeId = Uuid.Generate();
        }

        public event Action<SavedView> ViewChanged;
        public event Action<Layout> LayoutChanged;
        public event Action<string> NameChanged;
        public event Action<uint> LogicalIdChanged;
        public event Action<ChildPanel> PanelChanged;
        public event Action<int, int> PanelsSwapped;
        public event Action<int> MaximizedPanelChanged;
        public event Action<float, DateTime, DateTime> TransportSpeedChanged;
        public event Action<TransportSettings> TransportStateChanged;
        public event Action<DateTime, SetTimeType, DateTime> TransportTimeChanged;
        public event Action<Gid, ChildPanel> ArmedPanelAdded;
        public event Action<Gid> ArmedPanelRemoved;

        public WeakDelegateMap<Uuid, Action<DeviceGid>, DeviceGid> ImagePanelDeviceChanged { get; } = new WeakDelegateMap<Uuid, Action<DeviceGid>, DeviceGid>();
        public WeakDelegateMap<Uuid, Action<StreamMode>, StreamMode> ImagePanelStreamModeChanged { get; } = new WeakDelegateMap<Uuid, Action<StreamMode>, StreamMode>();
        public WeakDelegateMap<Uuid, Action<PanelRoi>, PanelRoi> ImagePanelRoiChanged { get; } = new WeakDelegateMap<Uuid, Action<PanelRoi>, PanelRoi>();
        public WeakDelegateMap<Uuid, Action<MapGid, List<MapGid>, List<MapGid>>, MapGid, List<MapGid>, List<MapGid>> MapNavigateChanged { get; } = new WeakDelegateMap<Uuid, Action<MapGid, List<MapGid>, List<MapGid>>, MapGid, List<MapGid>, List<MapGid>>();
        public WeakDelegateMap<Uuid, Action<PanelRoi>, PanelRoi> MapPanelRoiChanged { get; } = new WeakDelegateMap<Uuid, Action<PanelRoi>, PanelRoi>();
        public WeakDelegateMap<Uuid, Action<WebLinkGid, string>, WebLinkGid, string> WebNavigateChanged { get; } = new WeakDelegateMap<Uuid, Action<WebLinkGid, string>, WebLinkGid, string>();
        public WeakDelegateMap<Uuid, Action<WebLinkGid, int>, WebLinkGid, int> WebZoomChanged { get; } = new WeakDelegateMap<Uuid, Action<WebLinkGid, int>, WebLinkGid, int>();
        public WeakDelegateMap<Uuid, Action<StreamMode>, StreamMode> TtxPanelStreamModeChanged { get; } = new WeakDelegateMap<Uuid, Action<StreamMode>, StreamMode>();
        public WeakDelegateMap<Uuid, Action<ulong?, int>, ulong?, int> TtxPanelScrollYChanged { get; } = new WeakDelegateMap<Uuid, Action<ulong?, int>, ulong?, int>();
        public WeakDelegateMap<Uuid, Action<StreamMode>, StreamMode> DoorSwipePanelStreamModeChanged { get; } = new WeakDelegateMap<Uuid, Action<StreamMode>, StreamMode>();
        public WeakDelegateMap<Uuid, Action<double>, double> DoorSwipePanelBadgeSizeChanged { get; } = new WeakDelegateMap<Uuid, Action<double>, double>();

        /// <summary>
        /// The loaded or last set view; null until one is loaded, set or shared.
        /// </summary>
        public SavedView View { get { return m_view; } }

        /// <summary>
        /// The shared session this model takes part in, or null when the view is not shared.
        /// </summary>
        public SharedViewSessionGid SharedViewSessionGid { get; private set; }

        /// <summary>
        /// Id of the last change this model applied or published.
        /// </summary>
        public Uuid ViewStateChangeId { get; private set; }

        #region Saved views of the sites

        /// <summary>
        /// The view the engine holds under the id, or null.
        /// </summary>
        public static SavedView GetSavedView(SavedViewGid gid)
        {
            return gid != null ? Engine_.GetSavedView_(gid) : null;
        }

        /// <summary>
        /// Stores the view in its cluster under its own id, replacing what was stored there.
        /// </summary>
        public static void SetSavedView(SavedView view)
        {
            Engine_.SetSavedView_(view);
        }

        public static void Delete(SavedViewGid gid)
        {
            Engine_.DeleteSavedView_(gid);
        }

        private static ClusterManager Engine_ => GuiManagerBase.Instance.ClusterManager;

        #endregion

        public void Load(SavedViewGid gid)
        {
            SavedView view = GetSavedView(gid);
            if (view != null)
                m_view = view;
        }

        public void SetView(SavedView view)
        {
            m_view = view;
        }

        public bool IsSaved(SavedViewGid gid)
        {
            return GetSavedView(gid) != null;
        }

        /// <summary>
        /// Saves the view as a new one in the cluster and returns its id; name and logical id are
        /// the ones last set.
        /// </summary>
        public SavedViewGid SaveAs(ClusterGid clusterId, Creator creator)
        {
            SavedView view = CurrentView_();
            SavedViewGid gid = SavedViewGid.Generate(clusterId);
            m_view = Copy_(view, gid, creator, view.Name, view.LogicalId);
            m_view.CreatingClientAppGid = GuiManagerBase.Instance?.ClientApplicationGid;
            SetSavedView(m_view);
            return gid;
        }

        /// <summary>
        /// Stores the view's current state under its id; a view never given an id is not stored.
        /// </summary>
        public void Save()
        {
            SavedView view = CurrentView_();
            if (view.SavedViewGid == null || view.SavedViewGid == DefaultGid)
                return;
            m_view = view;
            SetSavedView(view);
        }

        /// <summary>
        /// Joins a shared session. With state expected, the view of a model already in the session
        /// is taken over and ViewChanged raised; otherwise this model's view is the session's
        /// state.
        /// </summary>
        public void Share(SharedViewSessionGid sharedViewSessionGid, bool bExpectStatePresent)
        {
            Leave_();
            SharedViewSessionGid = sharedViewSessionGid;
            SavedViewM peer;
            lock (ms_sessions)
            {
                List<SavedViewM> members;
                if (!ms_sessions.TryGetValue(sharedViewSessionGid, out members))
                    ms_sessions[sharedViewSessionGid] = members = new List<SavedViewM>();
                peer = members.FirstOrDefault();
                members.Add(this);
            }

            if (bExpectStatePresent && peer != null)
            {
                m_view = peer.CurrentView_();
                foreach (var armed in peer.m_armedPanels)
                    m_armedPanels[armed.Key] = armed.Value;
                ViewStateChangeId = peer.ViewStateChangeId;
                ViewChanged?.Invoke(m_view);
            }
        }

        public void SetName(SavedViewGid gid, string name)
        {
            SavedView view = CurrentView_();
            m_view = Copy_(view, view.SavedViewGid, view.CreatingApplication, name, view.LogicalId);
            Publish_(peer => peer.NameChanged?.Invoke(name));
        }

        public void SetLogicalId(SavedViewGid gid, uint logicalId)
        {
            SavedView view = CurrentView_();
            m_view = Copy_(view, view.SavedViewGid, view.CreatingApplication, view.Name, logicalId);
            Publish_(peer => peer.LogicalIdChanged?.Invoke(logicalId));
        }

        public void SetLayout(SavedViewGid gid, GuiClr.Layout layout)
        {
            Publish_(peer => peer.LayoutChanged?.Invoke(Layout.Of(layout)));
        }

        public void SetPanel(SavedViewGid gid, ChildPanel panel)
        {
            Publish_(peer => peer.PanelChanged?.Invoke(panel));
        }

        public void SwapPanels(SavedViewGid gid, int indexOne, int indexTwo)
        {
            Publish_(peer => peer.PanelsSwapped?.Invoke(indexOne, indexTwo));
        }

        public void SetMaximizedPanel(SavedViewGid gid, int index)
        {
            Publish_(peer => peer.MaximizedPanelChanged?.Invoke(index));
        }

        public void SetTransportState(SavedViewGid gid, TransportSettings transportSettings)
        {
            Publish_(peer => peer.TransportStateChanged?.Invoke(transportSettings));
        }

        public void SetTransportTime(SavedViewGid gid, DateTime streamTime, SetTimeType setTimeType, DateTime timeStateApplied)
        {
            Publish_(peer => peer.TransportTimeChanged?.Invoke(streamTime, setTimeType, timeStateApplied));
        }

        public void SetTransportSpeed(SavedViewGid gid, float speed, DateTime streamTime, DateTime timeStateApplied)
        {
            Publish_(peer => peer.TransportSpeedChanged?.Invoke(speed, streamTime, timeStateApplied));
        }

        public ChildPanel GetArmedPanel(Gid id)
        {
            ChildPanel panel;
            return m_armedPanels.TryGetValue(id, out panel) ? panel : null;
        }

        public void AddArmedPanel(SavedViewGid gid, Gid id, ChildPanel panel)
        {
            m_armedPanels[id] = panel;
            Publish_(peer => { peer.m_armedPanels[id] = panel; peer.ArmedPanelAdded?.Invoke(id, panel); });
        }

        public void RemoveArmedPanel(SavedViewGid gid, Gid id)
        {
            m_armedPanels.Remove(id);
            Publish_(peer => { peer.m_armedPanels.Remove(id); peer.ArmedPanelRemoved?.Invoke(id); });
        }

        public void SetImagePanelDevice(SavedViewGid gid, Uuid panelId, DeviceGid device)
        {
            Publish_(peer => peer.ImagePanelDeviceChanged.Raise(panelId, device));
        }

        public void SetImagePanelStreamMode(SavedViewGid gid, Uuid panelId, StreamMode streamMode)
        {
            Publish_(peer => peer.ImagePanelStreamModeChanged.Raise(panelId, streamMode));
        }

        public void SetImagePanelRoi(SavedViewGid gid, Uuid panelId, PanelRoi roi)
        {
            Publish_(peer => peer.ImagePanelRoiChanged.Raise(panelId, roi));
        }

        public void SetMapNavigate(SavedViewGid gid, Uuid panelId, MapGid map, List<MapGid> previousMaps, List<MapGid> nextMaps)
        {
            Publish_(peer => peer.MapNavigateChanged.Raise(panelId, map, previousMaps, nextMaps));
        }

        public void SetMapPanelRoi(SavedViewGid gid, Uuid panelId, PanelRoi roi)
        {
            Publish_(peer => peer.MapPanelRoiChanged.Raise(panelId, roi));
        }

        public void SetWebPanelNavigate(SavedViewGid gid, Uuid panelId, string url)
        {
            Publish_(peer => peer.WebNavigateChanged.Raise(panelId, WebLinkOf_(peer, panelId), url));
        }

        public void SetWebPanelZoom(SavedViewGid gid, Uuid panelId, int zoomLevel)
        {
            Publish_(peer => peer.WebZoomChanged.Raise(panelId, WebLinkOf_(peer, panelId), zoomLevel));
        }

        public void SetTtxPanelStreamMode(SavedViewGid gid, Uuid panelId, StreamMode streamMode)
        {
            Publish_(peer => peer.TtxPanelStreamModeChanged.Raise(panelId, streamMode));
        }

        public void SetTtxPanelScrollY(SavedViewGid gid, Uuid panelId, ulong? topTransaction, int topOffset)
        {
            Publish_(peer => peer.TtxPanelScrollYChanged.Raise(panelId, topTransaction, topOffset));
        }

        public void SetDoorSwipePanelStreamMode(SavedViewGid gid, Uuid panelId, StreamMode streamMode)
        {
            Publish_(peer => peer.DoorSwipePanelStreamModeChanged.Raise(panelId, streamMode));
        }

        public void SetDoorSwipePanelBadgeSize(SavedViewGid gid, Uuid panelId, double badgeSize)
        {
            Publish_(peer => peer.DoorSwipePanelBadgeSizeChanged.Raise(panelId, badgeSize));
        }

        public void Dispose()
        {
            Leave_();
        }

        /// <summary>
        /// The view as the panel shows it now, keeping the id, name and logical id set on the model
        /// when the panel has none of its own.
        /// </summary>
        private SavedView CurrentView_()
        {
            SavedView current = m_getCurrentViewState != null ? m_getCurrentViewState() : m_view;
            if (current == null)
                return Copy_(m_view, DefaultGid, Creator.Client, null, 0);
            if (m_view == null)
                return current;
            SavedView view = Copy_(current, current.SavedViewGid ?? m_view.SavedViewGid, current.CreatingApplication, m_view.Name, m_view.LogicalId);
            view.CreatingClientAppGid = view.CreatingClientAppGid ?? m_view.CreatingClientAppGid;
            return view;
        }

        private static SavedView Copy_(SavedView view, SavedViewGid gid, Creator creator, string name, uint logicalId)
        {
            if (view == null)
                return new SavedView(gid, creator, null, null, new Layout(1, 1), TransportSettings.Default(), -1, name, null, null, Uuid.Generate(), 0, null, logicalId);
            return new SavedView(gid, creator, view.CreatingClientAppGid, view.ChildPanels, view.Layout, view.TransportSettings,
                view.MaximizedPanel, name, view.LastEditingUser, view.LastEditingUserName, view.LastStateChangeId,
                view.StateSequenceNumber, view.ArmedPanels, logicalId);
        }

        private static WebLinkGid WebLinkOf_(SavedViewM model, Uuid panelId)
        {
            WebPanel panel = model.m_view == null ? null : model.m_view.ChildPanels.OfType<WebPanel>().FirstOrDefault(p => panelId.Equals(p.Id));
            return panel == null ? null : panel.WebLink;
        }

        /// <summary>
        /// Hands a change to the other models of the session; outside a session there is nobody
        /// to tell.
        /// </summary>
        private void Publish_(Action<SavedViewM> apply)
        {
            ViewStateChangeId = Uuid.Generate();
            if (SharedViewSessionGid == null)
                return;
            List<SavedViewM> peers;
            lock (ms_sessions)
            {
                List<SavedViewM> members;
                if (!ms_sessions.TryGetValue(SharedViewSessionGid, out members))
                    return;
                peers = members.Where(m => m != this).ToList();
            }
            foreach (SavedViewM peer in peers)
            {
                peer.ViewStateChangeId = ViewStateChangeId;
                apply(peer);
            }
        }

        private void Leave_()
        {
            if (SharedViewSessionGid == null)
                return;
            lock (ms_sessions)
            {
                List<SavedViewM> members;
                if (ms_sessions.TryGetValue(SharedViewSessionGid, out members))
                {
                    members.Remove(this);
                    if (members.Count == 0)
                        ms_sessions.Remove(SharedViewSessionGid);
                }
            }
            SharedViewSessionGid = null;
        }
    }
}
