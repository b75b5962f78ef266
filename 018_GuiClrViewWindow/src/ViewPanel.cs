using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Behaviours;
using GuiClr.Commands;
using GuiClr.Maps;
using GuiClr.SavedViews;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The client's view panel tab: child panels (image, map, web, door swipes and empty panels)
    /// laid out in the rows and columns of its Layout, one of them optionally maximized (the focused
    /// panel). Its ViewPanelSynchronizer keeps it in step with its saved view or shared session.
    /// </summary>
    public class ViewPanel : GuiClr.App.ViewPanel
    {
        #region Constructor

        public ViewPanel()
        {
            Category = DataTrackingCategories.ViewPanel;
            m_view.Content = m_grid;
            m_view.DataContext = this;
            m_savedViewCreator = GuiClr.App.GuiManager.Instance.SavedViewCreator;
            m_shareCommand = new DelegateCommand(() => m_synchronizer.Collaborate());
            m_dropCommand = new DelegateCommand<object>(OnDragDrop_);

            // The first saved layout slot (Alt+1) is the starting layout; set without the virtual
            // Layout so panels that override it start from their own.
            var layout = GuiClr.App.GuiManager.Instance.SavedLayoutsManager.GetLayout(0) ?? new Layout(1, 1);
            m_layout = layout;
            m_layoutIndex = 0;
            FillLayout_();
            RebuildGrid_();

            m_synchronizer = new ViewPanelSynchronizer(this);
            m_synchronizer.LogicalIdChanged += OnSynchronizerLogicalIdChanged_;
            m_synchronizer.Altered += OnSynchronizerAltered_;
        }

        #endregion

        #region Events

        /// <summary>
        /// A child panel was put at the given position (swapped in, closed or loaded).
        /// </summary>
        public event PanelChangedHandler PanelChanged;

        /// <summary>
        /// Two child panels changed places.
        /// </summary>
        public event PanelsSwappedHandler PanelsSwapped;

        public event VoidHandler SavedViewCreatorChanged;

        /// <summary>
        /// IsSavedViewAltered changed: a view opened from a saved one was altered, or another view
        /// was opened.
        /// </summary>
        public event VoidHandler SavedViewAlteredChanged;

        #endregion

        #region Properties

        public override bool ShowSystemTree => true;

        public override FrameworkElement TabContent => m_view;

        /// <summary>
        /// The view panel's toolbar: a button for each saved layout slot, save and save as, live
        /// and playback, and clip playback. Made on first use.
        /// </summary>
        public override FrameworkElement ToolbarContent
        {
            get
            {
                if (m_toolbar == null)
                    m_toolbar = CreateToolbar_();
                return m_toolbar;
            }
        }

        public override IChildPanel FocusedPanel
        {
            get { return m_focusedPanel; }
            set
            {
                if (value != null && !m_children.Contains(value))
                    return;
                if (m_focusedPanel == value)
                    return;
                m_focusedPanel = value;
                RebuildGrid_();
                RaiseFocusedPanelChanged_();
                RaisePropertyChanged_(nameof(FocusedPanel), nameof(FocusedIndex));
            }
        }

        /// <summary>
        /// Position of the maximized panel, or -1 when none is; an index out of range clears it.
        /// </summary>
        public int FocusedIndex
        {
            get { return m_focusedPanel == null ? -1 : m_children.IndexOf(m_focusedPanel); }
            set { FocusedPanel = value >= 0 && value < m_children.Count ? m_children[value] : null; }
        }

        public override Layout Layout
        {
            get { return m_layout; }
            set { SetLayout_(value, IndexOfSavedLayout_(value)); }
        }

        public override ICommand ShareCommand => m_shareCommand;

        public override StreamMode ViewMode
        {
            get { return m_viewMode; }
            set
            {
                if (m_viewMode == value)
                    return;
                m_viewMode = value;
                foreach (var child in m_children)
                    child.StreamMode = value;
                RaiseViewModeChanged_(value);
                RaisePropertyChanged_(nameof(ViewMode));
            }
        }

        public override uint LogicalId
        {
            get { return m_logicalId; }
            set
            {
                if (m_logicalId == value)
                    return;
                m_logicalId = value;
                LogicalIdChanged_(value);
                RaisePropertyChanged_(nameof(LogicalId));
            }
        }

        public override bool IsShared => m_synchronizer.IsShared;

        /// <summary>
        /// Null while the panel shows no saved view.
        /// </summary>
        public override SavedViewGid CurrentSavedView
        {
            get
            {
                var gid = m_synchronizer.SavedViewGid;
                return gid == null || gid == SavedViewM.DefaultGid ? null : gid;
            }
        }

        /// <summary>
        /// Clip playback is only entered where the application offers it.
        /// </summary>
        public override bool ClipPlaybackMode
        {
            get { return m_bClipPlaybackMode; }
            set
            {
                if (value && !IsClipPlaybackAvailable)
                    return;
                if (m_bClipPlaybackMode == value)
                    return;
                m_bClipPlaybackMode = value;
                OnClipPlaybackModeChanged_(value);
                RaisePropertyChanged_(nameof(ClipPlaybackMode));
            }
        }

        public bool IsSavedViewAltered { get; private set; }

        public Creator SavedViewCreator
        {
            get { return m_savedViewCreator; }
            private set
            {
                if (m_savedViewCreator == value)
                    return;
                m_savedViewCreator = value;
                SavedViewCreatorChanged?.Invoke();
            }
        }

        /// <summary>
        /// Set by the synchronizer while the view is shared; armed child panels are reported to it
        /// (or to the application's manager when the panel has none).
        /// </summary>
        public ArmedPanelManager ArmedPanelManager
        {
            get { return m_armedPanelManager; }
            set
            {
                if (m_armedPanelManager == value)
                    return;
                foreach (var child in m_children.Where(c => c.Armed))
                    ArmedManager_?.RemoveArmedPanel(child);
                m_armedPanelManager = value;
                foreach (var child in m_children.Where(c => c.Armed).ToList())
                    ArmedManager_?.AddArmedPanel(child);
            }
        }

        /// <summary>
        /// Made on first use, for the door swipes panels of this view.
        /// </summary>
        public IDoorSwipeController DoorSwipeController
        {
            get { return m_doorSwipeController ?? (m_doorSwipeController = new DoorSwipeController()); }
        }

        public override IEnumerable<IChildPanel> ChildPanels => m_children.ToList();

        /// <summary>
        /// The maximized panel alone, or the panels the layout shows.
        /// </summary>
        public override IEnumerable<IChildPanel> VisibleChildPanels
        {
            get
            {
                if (m_focusedPanel != null)
                    return new List<IChildPanel> { m_focusedPanel };
                return m_children.Take(VisibleCount_).ToList();
            }
        }

        /// <summary>
        /// The image panels among the panels the layout shows, as a List of ImagePanel.
        /// </summary>
        public override IEnumerable<IChildPanel> ImagePanels
        {
            get { return m_children.Take(VisibleCount_).OfType<GuiClr.ImagePanel.ImagePanel>().ToList(); }
        }

        public override IChildPanel HighestPriorityViewPanel
        {
            get
            {
                if (m_focusedPanel != null)
                    return m_focusedPanel;
                var selected = GuiClr.App.GuiManager.Instance.SelectionManager.SelectedPanel;
                if (selected != null && m_children.Contains(selected))
                    return selected;
                return ImagePanels.FirstOrDefault() ?? m_children.FirstOrDefault();
            }
        }

        #endregion

        #region Layout

        public override void SetLayoutWithIndex(byte index)
        {
            var layout = GuiClr.App.GuiManager.Instance.SavedLayoutsManager.GetLayout(index) ?? new Layout(1, 1);
            SetLayout_(layout, index);
        }

        /// <summary>
        /// Keeps the layout when it already has room; otherwise takes the smallest saved layout
        /// with room, or a square grid.
        /// </summary>
        public override void SetLayoutToMinimum(int minImagePanels)
        {
            if (m_layout != null && m_layout.Count >= minImagePanels)
                return;

            var slot = SavedLayoutSlots_().Where(s => s.Value.Count >= minImagePanels).OrderBy(s => s.Value.Count).FirstOrDefault();
            if (slot.Value != null)
            {
                SetLayout_(slot.Value, slot.Key);
                return;
            }

            uint side = (uint)Math.Ceiling(Math.Sqrt(minImagePanels));
            Layout = new Layout(side, side);
        }

        /// <summary>
        /// Steps to the saved layout with the next larger (or smaller) panel count.
        /// </summary>
        public override void SetLayoutToAdjacent(bool bNext)
        {
            uint count = m_layout == null ? 0 : m_layout.Count;
            var slots = SavedLayoutSlots_();
            var slot = bNext
                ? slots.Where(s => s.Value.Count > count).OrderBy(s => s.Value.Count).FirstOrDefault()
                : slots.Where(s => s.Value.Count < count).OrderByDescending(s => s.Value.Count).FirstOrDefault();
            if (slot.Value != null)
                SetLayout_(slot.Value, slot.Key);
        }

        #endregion

        #region Saved views

        public override bool SetToView(SavedViewGid savedViewId)
        {
            if (savedViewId == null)
                return false;
            if (GuiClr.App.GuiManager.Instance.SystemCatalog.GetSavedView(savedViewId) == null && SavedViewM.GetSavedView(savedViewId) == null)
                return false;

            ReplaceSynchronizer_(() => new ViewPanelSynchronizer(this, savedViewId));
            return true;
        }

        public override void SetToView(SharedViewSessionGid sharedViewSessionId, bool bExpectStatePresent)
        {
            ReplaceSynchronizer_(() => new ViewPanelSynchronizer(this, sharedViewSessionId, bExpectStatePresent));
        }

        public override void OpenView(SavedViewGid savedViewId)
        {
            SetToView(savedViewId);
        }

        public override SavedViewGid Save(ClusterGid clusterId)
        {
            return m_synchronizer.Save(clusterId);
        }

        public override void Save(bool bShowSavePrompt)
        {
            m_synchronizer.Save(bShowSavePrompt);
        }

        /// <summary>
        /// Asks for a name, cluster and logical id and saves the view as a new one.
        /// </summary>
        public bool SaveAs()
        {
            return m_synchronizer.SaveAs();
        }

        public override SavedView SaveData(Creator creatingApplication)
        {
            var children = new List<GuiClr.SavedViews.ChildPanel>();
            uint position = 0;
            foreach (var child in m_children)
            {
                var saved = child.SaveData();
                if (saved == null)
                    saved = new GuiClr.SavedViews.EmptyPanel(Uuid.Generate(), position);
                saved.Position = position++;
                children.Add(saved);
            }

            return new SavedView(CurrentSavedView ?? SavedViewM.DefaultGid, creatingApplication, null, children, m_layout,
                CurrentTransportSettings_(), FocusedIndex, Text, null, null, m_synchronizer?.LastStateChangeId, 0, null, m_logicalId);
        }

        /// <summary>
        /// The same content as SaveData; the synchronizer adds the shared session's armed panels.
        /// </summary>
        public override SavedView SyncData(Creator creatingApplication)
        {
            return SaveData(creatingApplication);
        }

        public override void LoadData(SavedView savedView)
        {
            LoadDataContent(savedView, SavedViewContentType.All);
        }

        /// <summary>
        /// Layout, child panels and the maximized panel are always loaded; name, logical id and
        /// creator as the content type asks.
        /// </summary>
        public override void LoadDataContent(SavedView view, SavedViewContentType savedViewContentType)
        {
            if (view == null)
                return;

            if ((savedViewContentType & SavedViewContentType.Name) != 0 && view.Name != null)
                Text = view.Name;
            if ((savedViewContentType & SavedViewContentType.LogicalId) != 0)
                LogicalId = view.LogicalId;
            if ((savedViewContentType & SavedViewContentType.Creator) != 0)
                SavedViewCreator = view.CreatingApplication;

            using (new PauseLayoutTracker(this))
            {
                FocusedPanel = null;
                if (view.Layout != null)
                    SetLayout_(view.Layout, IndexOfSavedLayout_(view.Layout));

                var saved = view.ChildPanels.ToList();
                for (int index = 0; index < saved.Count; ++index)
                {
                    int position = saved[index].Position < m_children.Count ? (int)saved[index].Position : index;
                    var panel = CreatePanel_(saved[index]);
                    if (position >= m_children.Count)
                    {
                        panel.Dispose();
                        continue;
                    }
                    SetChild_(position, panel, true, false);
                }
                FocusedIndex = view.MaximizedPanel;
            }
        }

        public override void Share(SharedViewSessionGid sharedViewSessionGid, bool bExpectStatePresent)
        {
            m_synchronizer.Share(sharedViewSessionGid, bExpectStatePresent);
        }

        #endregion

        #region Child panels

        public override void AddChildren(ClientRefObjects refObj, AddPanelOptions options = null)
        {
            if (refObj != null)
                AddPanels(refObj.objects, options);
        }

        /// <summary>
        /// Puts a panel for each object into the options' initial panel, then into the empty places
        /// of the layout after it; the layout grows to hold them. Objects already shown are skipped
        /// unless duplicates are allowed.
        /// </summary>
        public override void AddPanels(List<ClientRefObject> objects, AddPanelOptions options)
        {
            if (objects == null)
                return;
            if (options == null)
                options = new AddPanelOptions();

            IEnumerable<ClientRefObject> toAdd = objects.Where(o => o != null && o.pId != null);
            if (!options.AddDuplicates)
            {
                var shown = new HashSet<Gid>(m_children.SelectMany(c => c.Gids ?? Enumerable.Empty<Gid>()).Where(g => g != null));
                toAdd = toAdd.Where(o => shown.Add(o.pId));
            }
            if (options.Sort)
                toAdd = toAdd.OrderBy(o => o.pId.ToString(), StringComparer.OrdinalIgnoreCase);

            var panels = toAdd.Select(CreatePanel_).Where(p => p != null).ToList();
            if (panels.Count == 0)
                return;

            using (new PauseLayoutTracker(this))
            {
                int start = 0;
                int initial = options.InitialChildPanel == null ? -1 : m_children.IndexOf(options.InitialChildPanel);
                if (initial >= 0)
                {
                    // The first object takes the place of the panel it was meant for.
                    SetChild_(initial, panels[0], true, true);
                    panels.RemoveAt(0);
                    start = initial + 1;
                }

                int used = m_children.Take(VisibleCount_).Count(c => !c.IsEmpty);
                SetLayoutToMinimum(used + panels.Count);

                foreach (var panel in panels)
                {
                    int index = FindEmptySlot_(start);
                    if (index < 0)
                    {
                        panel.Dispose();
                        continue;
                    }
                    SetChild_(index, panel, true, true);
                    start = index + 1;
                }
            }
        }

        public override void SwapChildPanel(IChildPanel oldPanel, IChildPanel newPanel, bool bDisposeOldPanel)
        {
            int index = m_children.IndexOf(oldPanel);
            if (index >= 0)
                SetChild_(index, newPanel, bDisposeOldPanel, true);
        }

        public override void SwapChildPanel(int index, IChildPanel newPanel)
        {
            if (index >= 0 && index < m_children.Count)
                SetChild_(index, newPanel, true, true);
        }

        public override void SwapChildPanels(int indexOne, int indexTwo)
        {
            SwapChildren_(indexOne, indexTwo);
        }

        public override void Dispose()
        {
            foreach (var command in m_toolbarCommands.OfType<IDisposable>())
                command.Dispose();
            m_toolbarCommands.Clear();
            m_synchronizer.LogicalIdChanged -= OnSynchronizerLogicalIdChanged_;
            m_synchronizer.Altered -= OnSynchronizerAltered_;
            m_synchronizer.Dispose();
            foreach (var child in m_children.ToList())
            {
                Detach_(child);
                child.Dispose();
            }
            m_children.Clear();
            m_grid.Children.Clear();
            m_doorSwipeController?.Dispose();
            m_doorSwipeController = null;
            base.Dispose();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Swaps two child panels by position and reports it.
        /// </summary>
        protected void SwapChildren_(int indexOne, int indexTwo)
        {
            if (indexOne == indexTwo || indexOne < 0 || indexTwo < 0 || indexOne >= m_children.Count || indexTwo >= m_children.Count)
                return;
            var panel = m_children[indexOne];
            m_children[indexOne] = m_children[indexTwo];
            m_children[indexTwo] = panel;
            RebuildGrid_();
            PanelsSwapped?.Invoke(indexOne, indexTwo);
        }

        /// <summary>
        /// A child panel dragged onto another one of this view swaps with it (or is copied there
        /// with Ctrl); one from another view moves here; objects from the system tree fill the
        /// view from the panel they were dropped on.
        /// </summary>
        protected virtual void OnDragDrop_(object obj)
        {
            var dropArgs = obj as DropArgs;
            var target = dropArgs?.DropElement as IChildPanel;
            if (target == null)
                return;
            int targetIndex = m_children.IndexOf(target);
            if (targetIndex < 0)
                return;

            if (dropArgs.DragData.GetDataPresent(typeof(ChildPanelDnd)))
            {
                var source = ((ChildPanelDnd)dropArgs.DragData.GetData(typeof(ChildPanelDnd)))?.Panel;
                if (source == null || source == target)
                    return;

                if (dropArgs.IntendedOperation == DragDropEffects.Copy)
                {
                    var clone = source.Clone();
                    if (clone != null)
                        SetChild_(targetIndex, clone, true, true);
                }
                else if (source.ParentViewPanel == this)
                {
                    SwapChildren_(m_children.IndexOf(source), targetIndex);
                }
                else if (source.ParentViewPanel != null)
                {
                    source.ParentViewPanel.SwapChildPanel(source, new EmptyPanel(true), false);
                    SetChild_(targetIndex, source, true, true);
                }
            }
            else if (dropArgs.DragData.GetDataPresent(typeof(ClientRefObjects)))
            {
                var refObjects = (ClientRefObjects)dropArgs.DragData.GetData(typeof(ClientRefObjects));
                AddPanels(refObjects.objects, new AddPanelOptions { InitialChildPanel = target });
            }
        }

        /// <summary>
        /// The children are active while the tab is.
        /// </summary>
        protected virtual void UpdateChildActiveState_()
        {
            foreach (var child in m_children.ToList())
                child.Active = Active;
        }

        protected override void OnActiveChanged_()
        {
            UpdateChildActiveState_();
            base.OnActiveChanged_();
        }

        /// <summary>
        /// Holds back the grid while panels are moved, and lays it out once at the end.
        /// </summary>
        protected sealed class PauseLayoutTracker : IDisposable
        {
            private ViewPanel m_panel;

            public PauseLayoutTracker(ViewPanel panel)
            {
                m_panel = panel;
                ++m_panel.m_layoutPauses;
            }

            public void Dispose()
            {
                if (m_panel == null)
                    return;
                if (--m_panel.m_layoutPauses == 0)
                    m_panel.RebuildGrid_();
                m_panel = null;
            }
        }

        #endregion

        #region Private methods

        private IArmedPanelManager ArmedManager_ => (IArmedPanelManager)m_armedPanelManager ?? GuiClr.App.GuiManager.Instance.ArmedPanelManager;

        private int VisibleCount_ => m_layout == null ? m_children.Count : (int)Math.Min(m_layout.Count, (uint)m_children.Count);

        private void SetLayout_(Layout layout, byte index)
        {
            if (layout == null)
                return;
            m_layout = layout;
            m_layoutIndex = index;
            FillLayout_();
            RebuildGrid_();
            RaiseLayoutChanged_(m_layoutIndex);
            RaisePropertyChanged_(nameof(Layout));
        }

        /// <summary>
        /// Every place of the layout holds a panel; an empty one where nothing was put.
        /// </summary>
        private void FillLayout_()
        {
            while (m_children.Count < m_layout.Count)
            {
                var panel = new EmptyPanel(true);
                panel.StreamMode = m_viewMode;
                m_children.Add(panel);
                Attach_(panel);
            }
        }

        private static List<KeyValuePair<byte, Layout>> SavedLayoutSlots_()
        {
            var manager = GuiClr.App.GuiManager.Instance.SavedLayoutsManager;
            var slots = new List<KeyValuePair<byte, Layout>>();
            for (byte index = 0; index < manager.Count; ++index)
            {
                var layout = manager.GetLayout(index);
                if (layout != null)
                    slots.Add(new KeyValuePair<byte, Layout>(index, layout));
            }
            return slots;
        }

        /// <summary>
        /// The saved layout slot showing this layout, or k_noLayoutIndex.
        /// </summary>
        private static byte IndexOfSavedLayout_(Layout layout)
        {
            foreach (var slot in SavedLayoutSlots_())
            {
                if (slot.Value.Equals(layout))
                    return slot.Key;
            }
            return k_noLayoutIndex;
        }

        private int FindEmptySlot_(int start)
        {
            int count = VisibleCount_;
            for (int ii = 0; ii < count; ++ii)
            {
                int index = (start + ii) % count;
                if (m_children[index].IsEmpty)
                    return index;
            }
            return -1;
        }

        /// <summary>
        /// Puts a panel at a position: it takes the place's armed state and the maximized place,
        /// the previous panel is let go (and disposed if asked).
        /// </summary>
        private void SetChild_(int index, IChildPanel panel, bool bDisposeOld, bool bKeepArmed)
        {
            var old = m_children[index];
            if (old == panel || panel == null)
                return;

            bool bArmed = old.Armed;
            bool bWasFocused = m_focusedPanel == old;
            Detach_(old);
            m_children[index] = panel;
            if (bWasFocused)
                m_focusedPanel = panel;
            if (bKeepArmed)
                panel.Armed = bArmed;
            panel.Active = Active;
            Attach_(panel);
            if (bDisposeOld)
                old.Dispose();

            RebuildGrid_();
            if (bWasFocused)
                RaisePropertyChanged_(nameof(FocusedPanel));
            PanelChanged?.Invoke(index, panel);
        }

        private void Attach_(IChildPanel panel)
        {
            panel.ParentTabPanel = this;
            panel.ParentViewPanel = this;
            panel.RegisterWithTracker = true;
            panel.Closed += OnChildClosed_;
            panel.ArmedChanged += OnChildArmedChanged_;
            if (panel is UIElement element)
            {
                DragBehaviours.SetDropTargetCommand(element, m_dropCommand);
                element.PreviewMouseDown += OnChildMouseDown_;
            }
            if (panel.Armed)
                ArmedManager_?.AddArmedPanel(panel);
        }

        private void Detach_(IChildPanel panel)
        {
            panel.Closed -= OnChildClosed_;
            panel.ArmedChanged -= OnChildArmedChanged_;
            if (panel.Armed)
                ArmedManager_?.RemoveArmedPanel(panel);
            if (panel is UIElement element)
            {
                DragBehaviours.SetDropTargetCommand(element, null);
                element.PreviewMouseDown -= OnChildMouseDown_;
                m_grid.Children.Remove(element);
            }
            panel.RegisterWithTracker = false;
            panel.ParentViewPanel = null;
            panel.ParentTabPanel = null;
        }

        private void OnChildArmedChanged_(IChildPanel panel)
        {
            if (panel.Armed)
                ArmedManager_?.AddArmedPanel(panel);
            else
                ArmedManager_?.RemoveArmedPanel(panel);
        }

        /// <summary>
        /// A click on a tile selects it, as Tab does.
        /// </summary>
        private void OnChildMouseDown_(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            (sender as IChildPanel)?.SelectPanel();
        }

        /// <summary>
        /// A closed panel leaves an empty one in its place.
        /// </summary>
        private void OnChildClosed_(object sender, EventArgs e)
        {
            int index = m_children.IndexOf(sender as IChildPanel);
            if (index >= 0)
                SetChild_(index, new EmptyPanel(true), true, false);
        }

        private void OnSynchronizerLogicalIdChanged_(uint logicalId)
        {
            LogicalId = logicalId;
        }

        private void OnSynchronizerAltered_()
        {
            IsSavedViewAltered = CurrentSavedView != null;
            SavedViewAlteredChanged?.Invoke();
        }

        private void ReplaceSynchronizer_(Func<ViewPanelSynchronizer> create)
        {
            m_synchronizer.LogicalIdChanged -= OnSynchronizerLogicalIdChanged_;
            m_synchronizer.Altered -= OnSynchronizerAltered_;
            m_synchronizer.Dispose();
            m_synchronizer = create();
            m_synchronizer.LogicalIdChanged += OnSynchronizerLogicalIdChanged_;
            m_synchronizer.Altered += OnSynchronizerAltered_;
            IsSavedViewAltered = false;
            SavedViewAlteredChanged?.Invoke();
            RaisePropertyChanged_(nameof(CurrentSavedView), nameof(IsShared));
        }

        private TransportSettings CurrentTransportSettings_()
        {
            if (!HasPlayback)
                return TransportSettings.Default();
            DateTime now = DateTime.Now;
            return new TransportSettings(Playback.Paused ? PlayState.Paused : PlayState.Playing, Playback.CurrentTime,
                GuiClr.SavedViews.SetTimeType.exact, new EagleCs.TimeRange(now, now), (float)Playback.Speed, now);
        }

        /// <summary>
        /// The panel a system tree object opens in: a camera's image panel, a map, a web link, a
        /// text source's transactions or a door's swipes.
        /// </summary>
        private IChildPanel CreatePanel_(ClientRefObject obj)
        {
            var deviceParams = obj.pParams as ClientObjectDeviceParams;
            StreamMode mode = deviceParams != null && deviceParams.mode != StreamMode.unknown ? deviceParams.mode : m_viewMode;

            if (obj.pParams is ClientObjectDoorSwipesParams || obj.pId is AccessControlGid)
                return new DoorSwipesPanel(DoorSwipeController.CreateContainer(obj.pId as AccessControlGid));
            if (obj.pId is MapGid)
            {
                var map = new MapView();
                map.OpenMap((MapGid)obj.pId, null);
                return map;
            }
            if (obj.pId is WebLinkGid)
                return new WebPanelUI(obj.pId) { DataContext = new WebPanel { WebLinkGid = (WebLinkGid)obj.pId } };
            if (obj.pId is DeviceGid)
                return new GuiClr.ImagePanel.ImagePanelFactory().Create((DeviceGid)obj.pId, mode);
            if (obj.pId is TextSourceGid)
            {
                var textParams = obj.pParams as ClientObjectTextSourceParams;
                return new GuiClr.TextTransact.TransactionView((TextSourceGid)obj.pId)
                    { StreamMode = textParams != null && textParams.mode != StreamMode.unknown ? textParams.mode : m_viewMode };
            }
            return null;
        }

        /// <summary>
        /// The panel a saved child panel is shown in, loaded from it; kinds the view window has no
        /// panel for are empty.
        /// </summary>
        private IChildPanel CreatePanel_(GuiClr.SavedViews.ChildPanel saved)
        {
            IChildPanel panel;
            switch (saved.Type)
            {
                case ChildPanelType.ImagePanel:
                    panel = new GuiClr.ImagePanel.ImagePanel();
                    break;
                case ChildPanelType.MapPanel:
                    panel = new MapView();
                    break;
                case ChildPanelType.WebPanel:
                    {
                        var proxy = new WebPanel();
                        panel = new WebPanelUI(proxy.WebLinkGid) { DataContext = proxy };
                    }
                    break;
                case ChildPanelType.TransactionPanel:
                    panel = new GuiClr.TextTransact.TransactionView();
                    break;
                case ChildPanelType.DoorSwipes:
                    {
                        var door = (DoorSwipesPanelSavedView)saved;
                        var container = DoorSwipeController.CreateContainer(door.AccessControlId);
                        container.BadgeSize = door.BadgeSize;
                        panel = new DoorSwipesPanel(container);
                    }
                    break;
                default:
                    panel = new EmptyPanel(true);
                    break;
            }
            panel.LoadData(saved);
            return panel;
        }

        private FrameworkElement CreateToolbar_()
        {
            var manager = GuiClr.App.GuiManager.Instance.SavedLayoutsManager;
            for (byte index = 0; index < manager.Count; ++index)
                m_toolbarCommands.Add(new ViewLayoutCommand(this, index));
            m_toolbarCommands.Add(new SaveViewCommand(this, SaveType.Save));
            m_toolbarCommands.Add(new SaveViewCommand(this, SaveType.SaveAs));
            m_toolbarCommands.Add(new ViewPanelStreamModeCommand(this, StreamMode.Live));
            m_toolbarCommands.Add(new ViewPanelStreamModeCommand(this, StreamMode.Playback));
            m_toolbarCommands.Add(new ClipPlaybackModeCommand(this));
            m_toolbarCommands.Add(OpenFileCommand.Instance);

            var toolbar = new WrapPanel();
            var visibility = new BooleanToVisibilityConverter();
            foreach (var command in m_toolbarCommands)
            {
                var button = new Button { Command = command, DataContext = command };
                button.SetBinding(ContentControl.ContentProperty, nameof(Command.Text));
                button.SetBinding(FrameworkElement.ToolTipProperty, nameof(Command.ToolTip));
                button.SetBinding(UIElement.VisibilityProperty, new System.Windows.Data.Binding(nameof(Command.Available)) { Converter = visibility });
                toolbar.Children.Add(button);
            }
            // The tab's zoom modes (TabPanel.ZoomModeActions): pointer, pan, zoom in/out and PTZ, the current one selected.
            foreach (var command in new Command[] { ZoomModeActions.ZoomModeNoneCommand, ZoomModeActions.ZoomModePanCommand, ZoomModeActions.ZoomModeZoomInCommand, ZoomModeActions.ZoomModeZoomOutCommand, ZoomModeActions.ZoomModePtzCommand })
            {
                var zoomButton = new GuiClr.Controls.ToolbarCommandButton { Command = command, DataContext = command };
                zoomButton.SetBinding(UIElement.VisibilityProperty, new System.Windows.Data.Binding(nameof(Command.Available)) { Converter = visibility });
                toolbar.Children.Add(zoomButton);
            }
            // The searches of this view's cameras and time (SearchOptionsMenu), dropped under the button.
            var searchButton = new Button { Content = EagleClr.Localization.GetString("NewTaskPanelSearchGroup").ToString() };
            searchButton.Click += (sender, e) => new SearchOptionsMenu { PlacementTarget = searchButton, IsOpen = true };
            toolbar.Children.Add(searchButton);
            return toolbar;
        }

        /// <summary>
        /// Lays the visible panels into the layout's rows and columns, or the maximized one over
        /// the whole view.
        /// </summary>
        private void RebuildGrid_()
        {
            if (m_layoutPauses > 0 || m_layout == null)
                return;

            m_grid.Children.Clear();
            m_grid.RowDefinitions.Clear();
            m_grid.ColumnDefinitions.Clear();

            if (m_focusedPanel is UIElement focused)
            {
                m_grid.Children.Add(focused);
                return;
            }

            uint rows = Math.Max(1u, m_layout.Rows);
            uint columns = Math.Max(1u, m_layout.Columns);
            for (uint row = 0; row < rows; ++row)
                m_grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            for (uint column = 0; column < columns; ++column)
                m_grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            int count = VisibleCount_;
            for (int index = 0; index < count; ++index)
            {
                if (!(m_children[index] is UIElement element))
                    continue;
                Grid.SetRow(element, (int)(index / columns));
                Grid.SetColumn(element, (int)(index % columns));
                m_grid.Children.Add(element);
            }
        }

        #endregion

        #region Data members

        /// <summary>
        /// Layout index reported when the layout is none of the saved ones.
        /// </summary>
        private const byte k_noLayoutIndex = 0xFF;

        /// <summary>
        /// Logical id of a view panel not yet given one.
        /// </summary>
        private const uint k_defaultLogicalId = 0xFFFFFFFE;

        protected readonly List<IChildPanel> m_children = new List<IChildPanel>();
        protected byte m_layoutIndex = k_noLayoutIndex;

        private readonly ViewPanelUI m_view = new ViewPanelUI();
        private readonly Grid m_grid = new Grid();
        private readonly ICommand m_shareCommand;
        private readonly ICommand m_dropCommand;
        private ViewPanelSynchronizer m_synchronizer;
        private Layout m_layout;
        private IChildPanel m_focusedPanel;
        private StreamMode m_viewMode = StreamMode.Live;
        private uint m_logicalId = k_defaultLogicalId;
        private bool m_bClipPlaybackMode;
        private Creator m_savedViewCreator;
        private ArmedPanelManager m_armedPanelManager;
        private IDoorSwipeController m_doorSwipeController;
        private int m_layoutPauses;
        private FrameworkElement m_toolbar;
        private readonly List<Command> m_toolbarCommands = new List<Command>();

        #endregion
    }
}
