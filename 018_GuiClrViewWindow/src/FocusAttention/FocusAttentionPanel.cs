/*
 * Manages a ten-slot grid of camera panels in which one focal slot holds the most prominent event.
 * Incoming alarm and event panels enter through AddAlarm and AddImagePanel and then through
 * InsertAndSwapPanels_. A displaced panel ripples through the unpinned live slots, and the one
 * left over at the end moves to FocusAttentionLog or is disposed. Closing a panel leaves an
 * EmptyPanel, and the remaining replaceable panels are compacted around it. Alarm catalog changes
 * add alert decorators to matching panels or end their events. Dispose unhooks everything the
 * constructor attached.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.Behaviours;
using GuiClr.Commands;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.ImagePanel.FocusAttention;
using GuiClr.SavedViews;
using GuiClr.Utils;
using GuiClr.ViewWindow.FocusAttention;
using GuiClr.ViewWindow.FocusAttention.Events;

#endregion

namespace GuiClr.ViewWindow.FocusAttention {
    public class FocusAttentionPanel
        : ViewPanel, IFocusAttentionPanel {
        #region Constructor

        public FocusAttentionPanel() {
            Text = EagleClr.Localization.GetString("FocusAttentionTabTitle");

            m_guiManager = GuiManager.Instance;

            // The view and toolbar bind to this panel, so both data contexts are cleared again in
            // Dispose.
            m_view.DataContext = this;
            m_toolbar.DataContext = this;
            FocusAttentionLog = new FocusAttentionLog();

            // The settings dialog can open only while CanViewFocusAttention is true. That property
            // is re-raised when the authenticated clusters change.
            SettingsCommand = new DelegateCommand(ShowSettings_, () => CanViewFocusAttention);
            Playback.AllowTimelineFilters = false;
            // Assigning through the Layout setter also pads m_children with EmptyPanels up to
            // k_maxPanels. Later index-based code relies on that, because it reads
            // m_children[k_focalPanelPosition] and slots up to 9 directly.
            Layout = CreateFocusAttentionLayout_();
            // Both subscriptions are removed in Dispose before m_guiManager is nulled.
            m_guiManager.SystemCatalog.AlarmInfosChanged += OnAlarmsChanged_;
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged += OnAuthenticatedClustersChanged_;
        }

        #endregion

        #region Properties

        public bool CanViewFocusAttention {
            get {
                // Asks ClusterOps about the FACTORY and VIEW_FA_LIST privileges across the
                // authenticated servers, passing null as the second argument. The result is
                // recomputed on every read.
                return ClusterOps.CheckIfAnyAuthenticatedServersSupportPrivileges(new List<Privilege> { Privilege.FACTORY, Privilege.VIEW_FA_LIST }, null);
            }
        }

        public FocusAttentionLog FocusAttentionLog { get; }

        public bool IsLogOpened {
            get {
                return m_isLogOpen;
            }

            set {
                // Any assignment, even closing the log, first makes the log visible.
                IsLogVisible = true;
                SetValue_(ref m_isLogOpen, value, () => IsLogOpened);
            }
        }

        public bool IsLogVisible {
            get {
                return m_isLogVisible;
            }

            set {
                SetValue_(ref m_isLogVisible, value, () => IsLogVisible);
            }
        }

        public override bool ShowSystemTree => false;

        public override System.Windows.FrameworkElement TabContent {
            get {
                return m_view;
            }
        }

        public override System.Windows.FrameworkElement ToolbarContent {
            get {
                return m_toolbar;
            }
        }

        public override Layout Layout {
            get {
                return m_layout;
            }

            set {
                m_layout = value;
                // The new layout is first filled with default children and only then announced, so
                // listeners never see fewer than k_maxPanels children.
                UpdateLayoutWithDefaultChildren_();
                RaiseLayoutChanged_(m_layoutIndex);
                RaisePropertyChanged_(() => Layout);
            }
        }

        public System.Windows.Input.ICommand SettingsCommand { get; set; }

        private void ShowSettings_() {
            DialogManager.ShowModal(new FocusAttentionOptionsDialogView());
        }

        #endregion

        #region Public methods

        public void AddImagePanel(IChildPanel newPanel, bool bInsertDuplicates = false) {
            // Flashes the tab when this panel is not the focused one, to draw attention to a new
            // event arriving in the background.
            if (m_guiManager.ActiveWindow.FocusedPanel != this) {
                Flash();
            }

            // Normal arrivals do not force the focal slot, and live duplicates are discarded.
            InsertAndSwapPanels_(newPanel, false, bInsertDuplicates);
        }

        public void ReturnLogEntryToView(FocusAttentionImagePanel focusPanel) {
            IFocusAttentionLogEntry logEntry = focusPanel;
            // The entry leaves the log before it is reinserted. Otherwise it would exist both in
            // the log and in the grid.
            FocusAttentionLog.RemoveLogEntry(logEntry);
            // Every other panel returns to live first, so they become replaceable and can shift
            // aside. The returned panel is then forced into the focal slot with duplicates
            // allowed, and finally replayed.
            ToggleLiveForAllPanels_();
            InsertAndSwapPanels_(focusPanel, true, true);
            focusPanel.ReplayCommand.Execute(null);
        }

        public override void Dispose() {
            // Only focus-attention panels are detached and disposed here. Other children are left
            // to the base Dispose.
            foreach (var panel in m_children.OfType<FocusAttentionImagePanel>()) {
                DetachChild_(panel);
                panel.Dispose();
            }

            m_view.DataContext = null;
            m_toolbar.DataContext = null;
            ControlOps.DisposeChildren(m_view);
            ControlOps.DisposeChildren(m_toolbar);
            FocusAttentionLog.Dispose();
            m_guiManager.FocusAttentionFacade.DetachEvents();
            m_guiManager.SystemCatalog.AlarmInfosChanged -= OnAlarmsChanged_;
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged -= OnAuthenticatedClustersChanged_;
            m_guiManager = null;
            base.Dispose();
        }

        #endregion

        #region Protected methods

        protected override void OnDragDrop_(object obj) {
            // Only drops inside this panel are handled. The drop target must be one of its own
            // children, and the dragged panel must also belong to this panel and differ from the
            // target.
            if (!(obj is DropArgs)) {
                return;
            }

            DropArgs dropArgs = (DropArgs)obj;

            if (!(dropArgs.DropElement is IChildPanel)) {
                return;
            }

            IChildPanel panel = dropArgs.DropElement as IChildPanel;
            int destinationIndex = m_children.IndexOf(panel);

            if (destinationIndex < 0 || destinationIndex >= m_children.Count) {
                return;
            }

            if (dropArgs.DragData.GetDataPresent(typeof(ChildPanelDnd))) {
                ChildPanelDnd dragData = (ChildPanelDnd)dropArgs.DragData.GetData(typeof(ChildPanelDnd));

                if (dragData?.Panel?.ParentViewPanel == null || dragData.Panel == panel) {
                    return;
                }

                IChildPanel sourcePanel = dragData.Panel;

                if (sourcePanel.ParentViewPanel == this) {
                    using (new PauseLayoutTracker(this)) {
                        int sourceIndex = m_children.IndexOf(sourcePanel);

                        // A copy drop replaces and disposes the target slot with a clone of the
                        // source. Any other drop swaps the two slots, unless the zoom state is
                        // switching.
                        if (dropArgs.IntendedOperation == System.Windows.DragDropEffects.Copy) {
                            var clonePanel = sourcePanel.Clone();

                            if (clonePanel != null) {
                                ReplaceChild_(destinationIndex, clonePanel, true);
                                clonePanel.SelectPanel();
                            }
                        } else {
                            ZoomState_t zoomState = m_guiManager.GetStateManager().GetZoomState();

                            if (zoomState != ZoomState_t.Switching) {
                                SwapChildren_(sourceIndex, destinationIndex);
                            }
                        }
                    }
                }
            }
        }

        protected override void UpdateChildActiveState_() {
            foreach (IChildPanel child in m_children.ToList()) {
                // When this panel goes inactive, every focus-attention panel is sent back to live
                // before each child is deactivated. When it is active, the children are simply
                // marked active.
                if (!Active) {
                    ToggleLiveForAllPanels_();
                    child.Active = false;
                } else {
                    child.Active = true;
                }
            }
        }

        #endregion

        #region Private methods

        private void OnAuthenticatedClustersChanged_(IEnumerable<ClusterInfo> paddedclusters, IEnumerable<ClusterGid> premovedclusters) {
            // CanViewFocusAttention depends on which clusters are authenticated, so bindings are
            // told to re-query it.
            RaisePropertyChanged_(new string[] { "CanViewFocusAttention" });
        }


        /// <summary>
        /// Every child placed in m_children passes through here. DetachChild_ reverses the Closed
        /// subscription and the tracker registration, but not the parent references.
        /// </summary>
        private void AttachChild_(IChildPanel child) {
            child.ParentTabPanel = this;
            child.ParentViewPanel = this;
            child.RegisterWithTracker = true;
            child.Closed += OnChildClosed_;
        }

        private Layout CreateFocusAttentionLayout_() {
            // Starts from a k_screenDivisions by k_screenDivisions grid and merges cells.
            // JoinColumns is called for columns 0 to 2 in each of rows 1 to 3, and JoinRows for
            // row 0 with rows 1 to 3.
            var result = new Layout(k_screenDivisions, k_screenDivisions);
            
            result.JoinColumns(0, 1);
            result.JoinColumns(1, 1);
            result.JoinColumns(2, 1);

            result.JoinColumns(0, 2);
            result.JoinColumns(1, 2);
            result.JoinColumns(2, 2);

            result.JoinColumns(0, 3);
            result.JoinColumns(1, 3);
            result.JoinColumns(2, 3);

            result.JoinRows(0, 1);
            result.JoinRows(0, 2);
            result.JoinRows(0, 3);

            return result;
        }

        private void DetachChild_(IChildPanel child) {
            child.Closed -= OnChildClosed_;
            child.RegisterWithTracker = false;
        }

        private void InsertAndSwapPanels_(IChildPanel newChild, bool bInsertInFocalPosition = false, bool bAllowDuplicates = false) {
            // A duplicate means a live panel whose event equals the new one. The incoming panel is
            // disposed, so callers must not use it after this returns.
            if (PanelContainsChild_(newChild) && !bAllowDuplicates) {
                // If newChild is a duplicate of a live panel already in m_children, discard it
                newChild.Dispose();
                return;
            }

            using (new PauseLayoutTracker(this)) {
                IChildPanel panelToSwap = m_children[k_focalPanelPosition];
                FocusAttentionImagePanel focusAttentionImagePanel = panelToSwap as FocusAttentionImagePanel;

                // A pinned or non-live focal panel keeps its slot, and the new panel joins the
                // ripple through the other slots instead.
                if (focusAttentionImagePanel != null && !ShouldReplacePanel_(focusAttentionImagePanel)) {
                    panelToSwap = newChild;
                } else if (IsCurrentFocalPanelPriorityGreater_(panelToSwap, newChild) || bInsertInFocalPosition) {
                    m_children[k_focalPanelPosition] = newChild;
                } else {
                    panelToSwap = newChild;
                }

                newChild.Active = true;
                AttachChild_(newChild);

                if (panelToSwap == FocusedPanel) {
                    FocusedPanel = newChild;
                }

                if (!(panelToSwap is EmptyPanel)) {
                    // The ripple walks slots 0 to 9, skipping the focal slot. Each
                    // non-focus-attention or unpinned live slot receives the carried panel and
                    // hands back its previous occupant, so these panels shift one replaceable slot
                    // onward. Pinned and replayed panels stay where they are.
                    for (var i = 0; i < k_maxPanels; i++) {
                        if (i == k_focalPanelPosition) {
                            continue;
                        }

                        FocusAttentionImagePanel currentFaPanel = m_children[i] as FocusAttentionImagePanel;

                        if (currentFaPanel == null || ShouldReplacePanel_(currentFaPanel)) {
                            var tmp = m_children[i];
                            m_children[i] = panelToSwap;
                            panelToSwap = tmp;
                        }
                    }
                }

                // Whatever is carried out of the last replaceable slot leaves the grid. If no slot
                // accepted it, this can be newChild itself, which then goes straight to the log.
                DetachChild_(panelToSwap);

                if (panelToSwap is IFocusAttentionLogEntry) {
                    FocusAttentionLog.AddLogEntry((IFocusAttentionLogEntry)panelToSwap);
                    // Remove has no effect when the carried panel was never placed in m_children.
                    m_children.Remove(panelToSwap);
                } else {
                    panelToSwap.Dispose();
                }
            }
        }

        private bool IsCurrentFocalPanelPriorityGreater_(IChildPanel oldPanel, IChildPanel newPanel) {
            var oldFaPanel = oldPanel as FocusAttentionImagePanel;
            var newFaPanel = newPanel as FocusAttentionImagePanel;

            if (oldFaPanel != null) {
                // Only compares priorities when both panels are focus-attention panels. A
                // focus-attention focal panel is never displaced by a panel of another kind.
                return newFaPanel != null
                    ? oldFaPanel.EventDetails.Priority >= newFaPanel.EventDetails.Priority
                    : false;
            }

            return true;
        }

        private void OnChildClosed_(object sender, EventArgs e) {
            IChildPanel panel = sender as IChildPanel;

            if (panel == null) {
                return;
            }

            int index = m_children.IndexOf(panel);

            if (index == -1) {
                return;
            }

            // The closed panel is swapped for an EmptyPanel without being disposed here, because
            // below it is either kept in the log or disposed.
            ReplaceChild_(index, new EmptyPanel(false), false);

            // The focal slot may stay empty. Other slots are compacted so that replaceable panels
            // move toward lower indices.
            if (index != k_focalPanelPosition) {
                RepositionEmptyPanels_(index);
            }

            if (panel is IFocusAttentionLogEntry) {
                FocusAttentionLog.AddLogEntry((IFocusAttentionLogEntry)panel);
            } else {
                panel.Dispose();
            }
        }

        private bool PanelContainsChild_(IChildPanel newChild) {
            foreach (var panel in m_children) {
                var faPanel = panel as FocusAttentionImagePanel;

                if (faPanel != null) {
                    var newFAPanel = newChild as FocusAttentionImagePanel;

                    // Only live panels count as duplicates. A panel showing the same event in
                    // replay does not block a new live copy.
                    if (newFAPanel != null && faPanel.AreEventsEqual(newFAPanel) && faPanel.IsLive) {
                        return true;
                    }
                }
            }
            return false;
        }

        private void ReplaceChild_(int index, IChildPanel newPanel, bool bDisposeOldChild) {
            // Out-of-range indices are ignored silently.
            if (index < 0 || index >= m_children.Count) {
                return;
            }

            using (new PauseLayoutTracker(this)) {
                IChildPanel oldChild = m_children[index];
                m_children[index] = newPanel;
                // The new panel inherits the old panel's active state but always starts disarmed.
                // It is attached before the old panel is detached.
                newPanel.Active = oldChild.Active;
                newPanel.Armed = false;

                AttachChild_(newPanel);
                DetachChild_(oldChild);

                if (bDisposeOldChild) {
                    oldChild.Dispose();
                }
            }
        }

        private void RepositionEmptyPanels_(int index) {
            using (new PauseLayoutTracker(this)) {
                // From index to 8, each empty or replaceable slot is swapped with the next
                // unpinned live panel found after it. For example, with slot 2 empty, slot 3
                // pinned and slot 4 live, slots 2 and 4 swap and the empty panel moves to 4, while
                // pinned slot 3 stays put.
                for (var i = index; i < k_maxPanels - 1; i++) {
                    if (i == k_focalPanelPosition) {
                        continue;
                    }

                    FocusAttentionImagePanel faChild = m_children[i] as FocusAttentionImagePanel;

                    if (faChild == null || ShouldReplacePanel_(faChild)) {
                        int panelToSwap = FindSwapablePanel_(i + 1);

                        if (panelToSwap != -1) {
                            SwapChildren_(i, panelToSwap);
                        }
                    }
                }
            }
        }

        private int FindSwapablePanel_(int index) {
            // EmptyPanels are never chosen because they are not focus-attention panels. The result
            // is -1 when no later slot qualifies.
            for (var i = index; i < k_maxPanels; i++) {
                if (i == k_focalPanelPosition) {
                    continue;
                }

                FocusAttentionImagePanel faPanel = m_children[i] as FocusAttentionImagePanel;

                if (faPanel != null && ShouldReplacePanel_(faPanel)) {
                    return i;
                }
            }

            return -1;
        }

        private void UpdateLayoutWithDefaultChildren_() {
            // Only appends. Existing children beyond the count are left untouched.
            while (m_children.Count < k_maxPanels) {
                IChildPanel panel = new EmptyPanel(false);
                m_children.Add(panel);
                AttachChild_(panel);
            }
        }

        private bool DoesUserOwnAnActiveAlarm_(AlarmInfo alarmInfo) {
            switch (alarmInfo.State) {
                // An active alarm counts for any user. An acknowledged alarm counts only when the
                // current user's id on that alarm's cluster matches the last user to act on it.
                // All other states count as not owned.
                case AlarmState.ACTIVE:
                    return true;
                case AlarmState.ACKNOWLEDGED: {
                        var userGid = GuiManager.Instance.PermissionsManager.GetUserId(alarmInfo.Id.ToClusterGid);
                        return userGid != null && userGid == alarmInfo.LastUserId;
                    }
                default :
                    return false;
            }
        }

        private void OnAlarmsChanged_(IEnumerable<AlarmInfo> updated, IEnumerable<AlarmGid> removed) {
            // The snapshot is taken once, so panels added by this handler are not revisited.
            var alertPanels = m_children.OfType<FocusAttentionImagePanel>().Where(item => item.EventDetails is AlarmEvent).ToList();

            foreach (var alarm in updated.Where(a => m_guiManager.AlarmManager.IsUserRegisteredWithAlarm(a.Id))) {
                if (DoesUserOwnAnActiveAlarm_(alarm)) {
                    foreach (var panel in alertPanels.Where(item => (item.EventDetails as AlarmEvent)?.AlarmInfo.Id == alarm.Id).ToList()) {
                        // The decorator is added only once per panel. Repeated updates for an
                        // alarm that is already decorated are ignored.
                        if (!panel.Decorators.OfType<IAlertDecorator>().Any()) {
                            var alarmPanel = new AlertPanel(new ArmedPanelAlertAlarm(alarm), panel);
                            panel.Decorators.Add(alarmPanel);
                            panel.AlarmGid = alarm.Id;
                            panel.HasAlarm = true;
                        }
                    }
                } else {
                    foreach (var panel in alertPanels.Where(item => (item.EventDetails as AlarmEvent)?.AlarmInfo.Id == alarm.Id).ToList()) {
                        // Alarms that are no longer active, or that someone else acknowledged, end
                        // the events of their panels.
                        panel.EndEvent();
                    }
                }
            }
        }

        private void ToggleLiveForAllPanels_() {
            foreach (var child in m_children) {
                var faChild = child as FocusAttentionImagePanel;

                if (faChild != null) {
                    // Sends each focus-attention panel back to live, which makes unpinned panels
                    // replaceable again.
                    faChild.GoBackLiveCommand.Execute(null);
                }
            }
        }

        private bool ShouldReplacePanel_(FocusAttentionImagePanel targetPanel) {
            // A slot may be overwritten or shifted only when its panel is unpinned and live.
            // Pinned panels and panels in replay keep their position.
            return !targetPanel.IsPinned && targetPanel.IsLive;
        }

        private bool IsAlertPanelValid(ArmedPanelAlertAlarm alarm) {
            return alarm.AssociatedDevices != null;
        }

        public void AddAlarm(AlarmEvent alarm) {
            // A live alarm with the same name already shown for the same device suppresses the new
            // one, and the incoming event is disposed.
            if (AlarmForDeviceExists_(alarm.DeviceId, alarm.Name)) {
                alarm.Dispose();
                return;
            }

            var alarmInfo = new ArmedPanelAlertAlarm(alarm.AlarmInfo);

            // Alarms without associated devices never reach the grid, and their alert wrapper is
            // disposed instead.
            if (IsAlertPanelValid(alarmInfo)) {
                var panel = new FocusAttentionImagePanel(alarm) {
                    HasAlarm = true,
                    AlarmGid = alarm.AlarmInfo.Id
                };

                var alertPanel = new AlertPanel(alarmInfo, panel);
                panel.Decorators.Add(alertPanel);
                // Goes through AddImagePanel, so the tab flashes and normal duplicate and priority
                // handling applies.
                AddImagePanel(panel);
            } else {
                alarmInfo.Dispose();
            }
        }

        public void EndEvent(IFocusAttentionEvent endEvent) {
            // Log entries are listed before grid children, so when both hold the same event id,
            // Find marks the log entry.
            List<FocusAttentionImagePanel> attentionImagePanels = this.FocusAttentionLog.Items.OfType<FocusAttentionImagePanel>().ToList();
            attentionImagePanels.AddRange(m_children.OfType<FocusAttentionImagePanel>());
            FocusAttentionImagePanel attentionImagePanel = attentionImagePanels?.Find(img => img.EventDetails.Id == endEvent.Id);

            if (attentionImagePanel != null) {
                attentionImagePanel.EventDetails.IsActive = false;
                attentionImagePanel.EventDetails.EndTime = endEvent.EventTime;
            }
        }

        private bool AlarmForDeviceExists_(DeviceGid deviceId, string alarmName) {
            foreach (var child in m_children.OfType<FocusAttentionImagePanel>()) {
                var alarm = child.EventDetails as AlarmEvent;

                if (alarm != null &&
                    child.Device == deviceId &&
                    child.StreamMode == StreamMode.LIVE &&
                    alarm.Name == alarmName) {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Events

        #endregion

        #region Data members

        /// <summary>
        /// The slot index of the focal panel, which the ripple and compaction loops always skip.
        /// </summary>
        private const int k_focalPanelPosition = 5;
        /// <summary>
        /// The total number of slots that m_children is padded to and that the loops index through.
        /// </summary>
        private const int k_maxPanels = 10;
        private const int k_screenDivisions = 5;


        private GuiManager m_guiManager;
        private bool m_isLogOpen;
        private bool m_isLogVisible;
        private Command m_settingsCommand;
        private Layout m_layout;
        /// <summary>
        /// Created with the panel, exposed through ToolbarContent and TabContent, and disposed with
        /// their children in Dispose.
        /// </summary>
        private readonly System.Windows.FrameworkElement m_toolbar = new FocusAttentionToolbar();
        private readonly FocusAttentionView m_view = new FocusAttentionView();

        #endregion

        bool IViewPanel.IsClipPlaybackAvailable => IsClipPlaybackAvailable;
    }
}
