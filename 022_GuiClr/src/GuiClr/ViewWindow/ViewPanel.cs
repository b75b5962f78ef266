/*
 * Manages an ordered list of child panels for one view: the first m_visiblePanels entries are
 * shown in a table layout, and the rest stay in the list but are inactive. Adding objects fills
 * empty slots. When no visible slot is free, the objects go to a newly created sibling view panel
 * instead. Closing or replacing a child puts an attached EmptyChildPanel in its slot and disposes
 * the old one. Within this code, children enter the list through AttachPanel_ and leave through
 * DetachPanel_, so their event wiring follows list membership. A focus panel, when set, overrides
 * which children are visible and active, and the whole panel can be moved into a full-screen form
 * and redocked later using a saved dock token.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CmnClient.Models;
using GuiClr.Base.Helpers;
using GuiClr.App;
using GuiClr.Client.ViewControls;

namespace GuiClr.ViewWindow {
    using ImagePanel = global::GuiClr.ImagePanel.ImagePanel;

    public partial class ViewPanel : GuiClr.App.ViewPanel {
        public event VoidHandler LayoutChanged;

        /// <summary>
        /// The delegate is copied to a local before the null check, so a subscriber leaving between
        /// the check and the call cannot cause a null invocation.
        /// </summary>
        protected void raise_LayoutChanged() {
            VoidHandler pHandler = LayoutChanged;
            if (pHandler != null) {
                pHandler();
            }
        }

        /// <summary>
        /// Unhooks from the parent window first, then empties the table and this control's Controls
        /// collection, and only then disposes the children, so none is disposed while still laid
        /// out here.
        /// </summary>
        void Destruct_() {
            m_pViewWindow.CurrentDockedViewPanelChanged -= OnCurrentDockedViewPanelChanged_;
            m_pViewWindow.OnViewPanelDestroyed(this);

            if (m_pTableLayout != null) {
                m_pTableLayout.ClearTable();
                m_pTableLayout.Dispose();
                m_pTableLayout = null;
            }

            Controls.Clear();

            // The pause stays in effect across every removal and ends when the using block
            // disposes it.
            using (ActivePanelTrackerPause pause = new ActivePanelTrackerPause()) {
                // Always taking entry 0 drains the list without index shifting. Each child is
                // detached before Dispose, so a Closed event raised while it is disposed cannot
                // reach OnChildPanelClose_, which would call SetPanel_ on the list being drained.
                while (m_pChildPanels.Count > 0) {
                    ChildPanel pChildPanel = m_pChildPanels[0];
                    DetachPanel_(pChildPanel);
                    m_pChildPanels.RemoveAt(0);
                    pChildPanel.Dispose();
                }
            }

            m_pUserRightsVC.LoggingOut -= OnLoggingOut_;
            m_pClientSystemVC.CustomViewTabEdited -= OnCustomViewTabEdited_;
            m_pUserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
        }

        /// <summary>
        /// Every non-empty or null slot gets a fresh EmptyChildPanel through SetPanel_, which
        /// disposes the previous panel, so the slot count never changes. Each replacement refreshes
        /// the layout on its own, so three occupied slots cause three refreshes.
        /// </summary>
        public void CloseChildPanels() {
            for (int index = 0; index < m_pChildPanels.Count; ++index) {
                if (m_pChildPanels[index] == null || !m_pChildPanels[index].IsEmpty) {
                    SetPanel_(new EmptyChildPanel(), index);
                }
            }
        }

        public override List<ChildPanel> ChildPanels {
            get {
                // Returns a copy, so callers can reorder or clear it without touching the internal
                // list; the entries themselves are the live panels.
                return new List<ChildPanel>(m_pChildPanels);
            }
        }

        public override List<ChildPanel> VisibleChildPanels {
            get {
                // In focus mode only the focused panel counts as visible, whatever m_visiblePanels
                // says.
                if (m_pFocusPanel != null)
                {
                    List<ChildPanel> pPanels = new List<ChildPanel>();
                    pPanels.Add(m_pFocusPanel);
                    return pPanels;
                }

                // GetRange throws if m_visiblePanels exceeds the list length;
                // UpdateImagePanelLists_ pads the list to at least that length.
                return m_pChildPanels.GetRange(0, m_visiblePanels);
            }
        }

        /// <summary>
        /// In focus mode the answer is 1 or 0, depending on whether the focused panel is empty.
        /// Otherwise it counts empty panels among the visible slots, e.g. four visible slots with
        /// slots 1 and 3 empty gives 2.
        /// </summary>
        public override int GetNumFreeVisiblePanels() {
            int numFreeSlots = 0;

            ChildPanel pFocusPanel = m_pFocusPanel;
            if (pFocusPanel != null)
            {
                return pFocusPanel.IsEmpty ? 1 : 0;
            }

            for (int resultIndex = 0; resultIndex < m_visiblePanels; ++resultIndex)
            {
                if (m_pChildPanels[resultIndex].IsEmpty)
                {
                    ++numFreeSlots;
                }
            }

            return numFreeSlots;
        }

        /// <summary>
        /// Does nothing when there is no table layout, as after Destruct_ has released it. Pair
        /// each call with ResumeTableLayout.
        /// </summary>
        public void SuspendTableLayout() {
            if (m_pTableLayout != null)
            {
                m_pTableLayout.SuspendTableLayout = true;
            }
        }

        public void ResumeTableLayout() {
            if (m_pTableLayout != null)
            {
                m_pTableLayout.SuspendTableLayout = false;
            }
        }

        /// <summary>
        /// Scans the first m_visiblePanels slots regardless of focus mode and keeps only ImagePanel
        /// instances.
        /// </summary>
        public List<ImagePanel> GetVisibleImagePanels() {
            List<ImagePanel> pPanels = new List<ImagePanel>();

            for (int index = 0; index < m_visiblePanels; ++index)
            {
                ImagePanel pImagePanel = m_pChildPanels[index] as ImagePanel;
                if (pImagePanel != null)
                {
                    pPanels.Add(pImagePanel);
                }
            }

            return pPanels;
        }


        public List<ImagePanel> GetStreamingImagePanels() {
            // Capacity is sized to the whole list because CachedImagePanels_ walks hidden slots as
            // well as visible ones.
            List<ImagePanel> pPanels = new List<ImagePanel>(m_pChildPanels.Count);

            // since we are interested in the panels that can be streaming, we can use the
            // cached panels list which doesn't have any of the blank panel instances.
            foreach (ImagePanel pImagePanel in CachedImagePanels_) {
                if (pImagePanel.IsSession()) {
                    pPanels.Add(pImagePanel);
                }
            }

            return pPanels;
        }

        public event ViewModeHandler ViewModeChanged;

        protected void raise_ViewModeChanged(StreamMode_t oldMode, StreamMode_t newMode) {
            ViewModeHandler pHandler = ViewModeChanged;
            if (pHandler != null) {
                pHandler(oldMode, newMode);
            }
        }

        /// <summary>
        /// Full-screen state has no flag of its own; it is derived from whether a full-screen form
        /// is held.
        /// </summary>
        public bool IsFullScreen {
	        get { return m_pfullScreenForm != null; }
        }
        public override bool FocusMode {
	        get { return m_pFocusPanel != null; }
        }
        public ViewWindow ParentViewWindow {
	        get { return m_pViewWindow; }
        }

        public void GoFullScreen(Form pForm) {
            if (!IsFullScreen)
            {
                // The screen position is taken while the panel is still docked, before
                // UndockControl moves it, so the form opens where the panel was.
                Point pt = PointToScreen(Location);

                pForm.Location = pt;
                // The token returned here is the only way back into the tab control;
                // LeaveFullScreen and LeaveFullScreenAndHijackForm both pass it to RedockControl.
                m_pOriginalDockToken = m_pViewWindow.TabControl.UndockControl(this);

                // Layout is suspended while the form is configured and the panel is added, so the
                // form lays out once at ResumeLayout.
                pForm.SuspendLayout();

                pForm.Text = m_pViewWindow.Text;
                pForm.Icon = ResourceCache.ApplicationIcon;
                pForm.Visible = true;
                // From this assignment on, IsFullScreen is true.
                m_pfullScreenForm = pForm;

                Dock = DockStyle.Fill;
                Visible = true;
                Width = pForm.Width;
                Height = pForm.Height;
                pForm.Controls.Add(this);

                pForm.ResumeLayout();

                m_pViewWindow.AddFullScreenViewPanel(this);

                // The parent window's form is hidden while a panel is full screen; LeaveFullScreen
                // shows it again.
                if (m_pViewWindow.ParentForm != null) {
                    m_pViewWindow.ParentForm.Visible = false;
                }

                Select();
            }
        }

        public void GoFullScreen() {
            ViewWindow pViewWindow = ParentViewWindow;
            FullScreenForm pFullScreenForm = new FullScreenForm(pViewWindow);
            GoFullScreen(pFullScreenForm);
        }

        /// <summary>
        /// Undoes GoFullScreen. The panel is removed from the form's controls before the form is
        /// disposed, because disposing a Form also disposes the controls it still contains.
        /// </summary>
        public override void LeaveFullScreen() {
            if (IsFullScreen)
            {
                m_pViewWindow.RemoveFullScreenViewPanel(this);

                if (m_pViewWindow.ParentForm != null)
                {
                    m_pViewWindow.ParentForm.Visible = true;
                }

                m_pfullScreenForm.Controls.Remove(this);

                m_pViewWindow.TabControl.RedockControl(m_pOriginalDockToken, this);

                m_pfullScreenForm.Visible = false;

                // Clearing both fields makes IsFullScreen false and stops a later call from
                // redocking with a stale token.
                m_pOriginalDockToken = null;
                var pFullScreenForm = m_pfullScreenForm;
                pFullScreenForm.Dispose();
                m_pfullScreenForm = null;

                Select();
            }
        }

        /// <summary>
        /// Redocks the panel like LeaveFullScreen, but the form is neither hidden nor disposed. It
        /// is handed to the caller, who then owns it. The parent form's visibility is left as it
        /// is. Returns null when not full screen.
        /// </summary>
        public Form LeaveFullScreenAndHijackForm() {
            if (!IsFullScreen)
            {
                return null;
            }

            m_pfullScreenForm.Controls.Remove(this);

            m_pViewWindow.TabControl.RedockControl(m_pOriginalDockToken, this);

            Form pForm = m_pfullScreenForm;
            m_pViewWindow.RemoveFullScreenViewPanel(this);

            m_pOriginalDockToken = null;
            m_pfullScreenForm = null;

            return pForm;
        }

        public Form FullScreenForm {
	        get { return m_pfullScreenForm; }
        }

        /// <summary>
        /// Clearing the focus panel before the refresh lets the layout put the previously focused
        /// child back into its grid cell. Active flags are then recomputed and listeners notified.
        /// </summary>
        public override void LeaveFocusMode() {
            if (FocusMode)
            {
                m_pFocusPanel = null;

                RefreshViewLayout_();
                UpdateVisiblePanels_();
                raise_FocusedPanelChanged();
            }
        }

        public override ChildPanel FocusedPanel {
	        get { return m_pFocusPanel; }
        }

        /// <summary>
        /// Slot 0 is returned even if it is an empty placeholder; null only for an empty list or a
        /// null entry.
        /// </summary>
        public override ChildPanel HighestPriorityViewPanel {
            get
            {
                if (m_pChildPanels.Count > 0)
                {
                    if (m_pChildPanels[0] != null)
                    {
                        return m_pChildPanels[0];
                    }
                }
                return null;
            }
        }

        public override void AddPanels(List<ClientRefObject> pObjects, AddPanelOptions pOptions) {
            AddPanels_(pObjects, pOptions);
        }

        public virtual void SaveCustomView(bool bUseExistingName) {
            SaveView_(false);
        }

        /// <summary>
        /// Takes the first empty visible slot, ignoring focus mode. SwapChildPanel detaches but
        /// does not dispose the replaced placeholder, so it is disposed here. On false, pPanel was
        /// not attached and stays with the caller.
        /// </summary>
        public override bool AddToFreeChildPanel(ChildPanel pPanel) {
            for (int index = 0; index < m_visiblePanels; ++index) {
                ChildPanel pChildPanel = m_pChildPanels[index];
                if (pChildPanel.IsEmpty) {
                    SwapChildPanel(pChildPanel, pPanel);
                    pChildPanel.Dispose();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// An out-of-range index does nothing and leaves pPanel unattached. Otherwise the new panel
        /// is attached before the old one is detached and disposed. If the old panel was focused,
        /// focus moves to the new one so focus mode stays on that slot.
        /// </summary>
        protected void SetPanel_(ChildPanel pPanel, int index) {
            if (index >= 0 && index < m_pChildPanels.Count)
            {
                ChildPanel pPrevPanel = m_pChildPanels[index];

                m_pChildPanels[index] = pPanel;
                AttachPanel_(pPanel);

                if (pPrevPanel != null)
                {
                    if (m_pFocusPanel == pPrevPanel)
                    {
                        m_pFocusPanel = pPanel;
                    }
                    DetachPanel_(pPrevPanel);
                    pPrevPanel.Dispose();
                }

                UpdateVisiblePanels_();
                RefreshViewLayout_();
            }
        }
        /// <summary>
        /// Must be paired with DetachPanel_. Attaching the same panel twice subscribes each handler
        /// twice, and C# events then invoke it twice.
        /// </summary>
        protected void AttachPanel_(ChildPanel pPanel) {
            pPanel.UnhandledDragEnter += OnDragEnter_;
            pPanel.UnhandledDragDrop += OnDragDrop_;
            pPanel.Closed += OnChildPanelClose_;

            pPanel.RegisterWithTracker = true;
            pPanel.ParentViewPanel = this;
        }
        protected void DetachPanel_(ChildPanel pPanel) {
            pPanel.UnhandledDragEnter -= OnDragEnter_;
            pPanel.UnhandledDragDrop -= OnDragDrop_;
            pPanel.Closed -= OnChildPanelClose_;

            pPanel.RegisterWithTracker = false;
            pPanel.ParentViewPanel = null;
        }

        /// <summary>
        /// Unlike SetPanel_, the old panel is detached but not disposed; its owner decides. If
        /// pOldPanel is not in the list, IndexOf gives -1 and nothing changes, including pNewPanel
        /// staying unattached.
        /// </summary>
        public override void SwapChildPanel(ChildPanel pOldPanel, ChildPanel pNewPanel) {
            int index = m_pChildPanels.IndexOf(pOldPanel);
            if (index >= 0 && index < m_pChildPanels.Count)
            {
                DetachPanel_(pOldPanel);

                m_pChildPanels[index] = pNewPanel;
                AttachPanel_(pNewPanel);

                if (m_pFocusPanel == pOldPanel)
                {
                    m_pFocusPanel = pNewPanel;
                }

                UpdateVisiblePanels_();
                RefreshViewLayout_();
            }
        }

        protected override void OnActiveChanged(EventArgs e) {
            base.OnActiveChanged(e);
            // Whenever this view panel's Active state changes, the children's Active flags are
            // recomputed to match.
            UpdateVisiblePanels_();
        }

        /// <summary>
        /// Pads the list with attached empty panels up to m_visiblePanels. It then moves occupied
        /// hidden panels, from the end, into empty visible slots, searching from the last visible
        /// slot downward. Example with 4 visible, list [A,e,B,e,C,D]: D swaps into slot 3, giving
        /// [A,e,B,D,C,e]; C then swaps into slot 1, giving [A,C,B,D,e,e]. Placeholders moved to the
        /// back are kept, not disposed.
        /// </summary>
        protected void UpdateImagePanelLists_() {
            if (m_pChildPanels.Count < m_visiblePanels) {
                do {
                    EmptyChildPanel pEmptyPanel = new EmptyChildPanel();
                    AttachPanel_(pEmptyPanel);
                    m_pChildPanels.Add(pEmptyPanel);
                }
                while (m_pChildPanels.Count < m_visiblePanels);
            }

            int firstEmptyIndex = m_visiblePanels - 1;
            int lastUsedIndex = m_pChildPanels.Count - 1;

            // Only runs when there are hidden slots. The loop stops when no empty visible slot
            // remains or the scan reaches the visible range.
            if (lastUsedIndex >= m_visiblePanels) {
                while (firstEmptyIndex >= 0) {
                    if (!m_pChildPanels[lastUsedIndex].IsEmpty) {
                        while (!m_pChildPanels[firstEmptyIndex].IsEmpty) {
                            --firstEmptyIndex;
                            if (firstEmptyIndex < 0) {
                                break;
                            }
                        }
                        if (firstEmptyIndex >= 0) {
                            ChildPanel pTmp = m_pChildPanels[firstEmptyIndex];
                            m_pChildPanels[firstEmptyIndex] = m_pChildPanels[lastUsedIndex];
                            m_pChildPanels[lastUsedIndex] = pTmp;
                        }
                    }
                    --lastUsedIndex;
                    if (lastUsedIndex < m_visiblePanels) {
                        break;
                    }
                }
            }

            UpdateVisiblePanels_();
        }

        protected void UpdateVisiblePanels_() {
            using (ActivePanelTrackerPause pause = new ActivePanelTrackerPause()) {
                // Three cases: an inactive view deactivates every child; focus mode activates only
                // the focused child; otherwise exactly the first m_visiblePanels children are
                // active.
                if (!Active) {
                    foreach (ChildPanel pChildPanel in m_pChildPanels) {
                        pChildPanel.Active = false;
                    }
                }
                else if (m_pFocusPanel != null) {
                    foreach (ChildPanel pChildPanel in m_pChildPanels) {
                        byte panelActive = (byte)(pChildPanel == m_pFocusPanel ? 1 : 0);
                        pChildPanel.Active = panelActive != 0;
                    }
                }
                else {
                    int index = 0;
                    foreach (ChildPanel pChildPanel in m_pChildPanels) {
                        byte panelActive = (byte)(index < m_visiblePanels ? 1 : 0);
                        pChildPanel.Active = panelActive != 0;
                        ++index;
                    }
                }
                UpdateCombinedViewMode_();
            }
        }

        /// <summary>
        /// Looks only at the first m_visiblePanels slots, even in focus mode. Realtime plus
        /// playback gives cMixed, e.g. two realtime panels and one playback panel. No streaming
        /// panel gives cInvalid. ViewModeChanged is not raised here.
        /// </summary>
        protected void UpdateCombinedViewMode_() {
	        bool bAnyRealtime = false;
	        bool bAnyPlayback = false;

	        int count = 0;

	        foreach (ChildPanel pPanel in m_pChildPanels) {
		        if (count >= m_visiblePanels) {
			        break;
		        }

		        switch (pPanel.StreamMode) {
		        case StreamMode_t.cRealtime:
			        {
				        bAnyRealtime = true;
			        }
			        break;

		        case StreamMode_t.cPlayback:
			        {
				        bAnyPlayback = true;
			        }
			        break;
		        default:
			        break;
		        }

		        ++count;
	        }

	        if (bAnyRealtime) {
                m_combinedViewMode = bAnyPlayback ? StreamMode_t.cMixed : StreamMode_t.cRealtime;
	        } else if (bAnyPlayback) {
		        m_combinedViewMode = StreamMode_t.cPlayback;
	        } else {
		        m_combinedViewMode = StreamMode_t.cInvalid;
	        }
        }

        /// <summary>
        /// Rebuilt on every read, not stored; it walks every slot, hidden ones included.
        /// </summary>
        protected List<ImagePanel> CachedImagePanels_ {
	        get {
		        List<ImagePanel> pPanels = new List<ImagePanel>();
		        foreach (ChildPanel pChildPanel in m_pChildPanels) {
			        ImagePanel pImagePanel = pChildPanel as ImagePanel;
			        if (pImagePanel != null) {
				        pPanels.Add(pImagePanel);
			        }
		        }

		        return pPanels;

	        }
        }

        protected virtual void OnDragEnter_(Object sender, DragEventArgs e) {
            ChildPanel pChildPanel = sender as ChildPanel;
            // Anything that is not a ClientRefObject is forwarded unchanged through
            // raise_UnhandledDragEnter.
            if (!e.Data.GetDataPresent(typeof(ClientRefObject))) {
                raise_UnhandledDragEnter(sender, e);
                return;
            }

            ClientRefObject pObject = e.Data.GetData(typeof(ClientRefObject)) as ClientRefObject;
            // A view object may be moved only when it came from another view panel. When it came
            // from this one, the effect is left as it was and nothing is forwarded.
            if (pObject is ClientObjectView) {
                ClientObjectView pView = pObject as ClientObjectView;
                if (pView.m_pSourcePanel != this) {
                    e.Effect = DragDropEffects.Move;
                }
            }
            else if (pChildPanel != null) {
                if (pObject is ClientObjectDevice) {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (pObject is ClientObjectServer) {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (pObject is ClientObjectMap) {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (pObject is ClientObjectWebLink) {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (pObject is ClientObjectSiteGroup) {
                    e.Effect = DragDropEffects.Copy;
                }
                else if (pObject is ClientObjectPanel) {
                    // Bit 8 of KeyState is the Ctrl key, so Ctrl forces a copy. A source that
                    // allows only Copy also copies; otherwise the panel is moved.
                    if ((e.KeyState & 8) == 8) {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (e.AllowedEffect == DragDropEffects.Copy) {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else {
                        e.Effect = DragDropEffects.Move;
                    }
                }
                else {
                    raise_UnhandledDragEnter(sender, e);
                }
            }
            else {
                raise_UnhandledDragEnter(sender, e);
            }
        }

        /// <summary>
        /// The closed child keeps its slot position: an empty placeholder replaces it, and
        /// SetPanel_ detaches and disposes it. A sender not in the list is ignored.
        /// </summary>
        protected virtual void OnChildPanelClose_(Object sender, EventArgs e) {
            ChildPanel pChildPanel = sender as ChildPanel;
            if (pChildPanel != null) {
                int index = m_pChildPanels.IndexOf(pChildPanel);
                if (index >= 0 && index < m_pChildPanels.Count) {
                    EmptyChildPanel pEmptyPanel = new EmptyChildPanel();
                    SetPanel_(pEmptyPanel, index);
                }
            }
        }

        void OnResize_(Object sender, EventArgs e) {
        }

        /// <summary>
        /// This panel takes input focus when it becomes the current docked panel. Any other panel
        /// becoming current makes this one leave focus mode.
        /// </summary>
        void OnCurrentDockedViewPanelChanged_(ViewPanel pViewPanel) {
            if (pViewPanel == this) {
                Select();
            }
            else if (FocusMode) {
                LeaveFocusMode();
            }
        }

        /// <summary>
        /// Places pPanel in cell (x, y). If the table holds no more than controlIndex controls, the
        /// panel is appended. Otherwise the cell is replaced only when it holds something else. The
        /// panel is removed from Controls and from any other cell first, so it is held in only one
        /// place.
        /// </summary>
        void CheckAndAddImagePanel_(ChildPanel pPanel, int controlIndex, ushort rowSpan, ushort columnSpan, ushort x, ushort y) {
            if (pPanel != null && pPanel != m_pFocusPanel) {
                if (Controls.Contains(pPanel)) {
                    Controls.Remove(pPanel);
                }

                if (m_pTableLayout.ControlCount() <= controlIndex) {
                    if (m_pTableLayout.ContainsControl(pPanel)) {
                        m_pTableLayout.Remove(pPanel);
                    }
                    m_pTableLayout.AddControl(pPanel, x, y, rowSpan, columnSpan);
                }
                else if (m_pTableLayout.GetControl(x, y) != pPanel) {
                    if (m_pTableLayout.ContainsControl(pPanel)) {
                        m_pTableLayout.Remove(pPanel);
                    }
                    m_pTableLayout.Remove(x, y);
                    m_pTableLayout.AddControl(pPanel, x, y, rowSpan, columnSpan);
                }
            }
            else {
                // A null or focused panel gets a blank Control in its cell, so the grid keeps its
                // shape while the focused panel fills the view. If the cell is already empty,
                // nothing is added.
                if (pPanel != null && pPanel == m_pFocusPanel) {
                    pPanel.Dock = DockStyle.Fill;
                }

                Control pControl = new Control();
                if (m_pTableLayout.ControlCount() <= controlIndex) {
                    m_pTableLayout.AddControl(pControl, x, y, rowSpan, columnSpan);
                }
                else {
                    if (m_pTableLayout.GetControl(x, y) != null) {
                        m_pTableLayout.Remove(x, y);
                        m_pTableLayout.AddControl(pControl, x, y, rowSpan, columnSpan);
                    }
                }
            }
        }
        void OnSaveViewClick_(Object sender, EventArgs e) {
            SaveView_(false);
        }

        void OnAddViewClick_(Object sender, EventArgs e) {
            ViewWindow pWindow = GuiManager.Instance.ActiveWindow;
            // New view panels are only created for the active window when it is not in full-screen
            // mode and allows secondary view panels.
            if (pWindow != null
                && !pWindow.FullScreenMode
                && pWindow.CanCreateSecondaryViewPanels
            ) {
                pWindow.CreateNewViewPanel();
            }
        }

        void OnRenameViewClick_(Object sender, EventArgs e) {
            SaveView_(true);
        }

        void AddPanels_(List<ClientRefObject> pObjects, AddPanelOptions pOptions) {
            using (ActivePanelTrackerPause pause = new ActivePanelTrackerPause()) {
                // The mode is read once, so every panel created in this call gets the same stream
                // mode.
                StreamMode_t viewMode = ViewMode;

                if (pOptions == null) {
                    pOptions = new AddPanelOptions();
                }

                int freeSlots = 0;
                int freeVisibleSlots = 0;

                // Counts empty slots over the whole list, and separately among the visible slots.
                int index = 0;
                if (index < m_pChildPanels.Count) {
                    do {
                        if (m_pChildPanels[index].IsEmpty) {
                            ++freeSlots;
                            if (index < m_visiblePanels) {
                                ++freeVisibleSlots;
                            }
                        }

                        ++index;
                    } while (index < m_pChildPanels.Count);
                }

                var filteredObjects = new List<ClientRefObject>();
                Boolean bAllowDuplicates = !pOptions.AddDuplicates;
                // FilterPanels_ receives the negation of AddDuplicates as its third argument. When
                // it keeps nothing, the call returns with no change.
                FilterPanels_(pObjects, filteredObjects, bAllowDuplicates);
                if (filteredObjects.Count == 0) {
                    return;
                }

                // With no free visible slot, this panel is left untouched. A new view panel gets
                // the objects that FilterPanels_ keeps from the original list with false as its
                // flag, and a layout of at least four, e.g. 2 objects give 4 and 9 give 9.
                if (freeVisibleSlots == 0) {
                    ViewWindow pViewWindow = ParentViewWindow;
                    if (pViewWindow != null) {
                        List<ClientRefObject> willFit = new List<ClientRefObject>();
                        FilterPanels_(pObjects, willFit, false);

                        GuiClr.App.ViewPanel pNewViewPanel = pViewWindow.CreateNewViewPanel();
                        pNewViewPanel.SetLayoutToMinimum(Math.Max(willFit.Count, 4));
                        pNewViewPanel.AddPanels(willFit, pOptions);
                    }
                    return;
                }

                if (pOptions.Sort) {
                    filteredObjects.Sort(0, filteredObjects.Count, new ClientRefObjectSorter());
                }

                // The number of empty slots plus the room left under 36 entries, e.g. 10 entries
                // with 3 empty gives 3 + 26 = 29.
                int numPanelsToAdd = freeSlots - m_pChildPanels.Count + 36;
                if (numPanelsToAdd <= 0) {
                    return;
                }

                var panelsToAdd = new List<ChildPanel>();
                foreach (ClientRefObject pObject in filteredObjects) {
                    // Objects for which CreatePanel_ returns null are skipped and do not use up a
                    // slot.
                    ChildPanel pPanel = CreatePanel_(pObject, viewMode);
                    if (pPanel != null) {
                        panelsToAdd.Add(pPanel);
                        --numPanelsToAdd;
                        if (numPanelsToAdd <= 0) {
                            break;
                        }
                    }
                }

                if (panelsToAdd.Count == 0) {
                    return;
                }

                int newCount = m_pChildPanels.Count + panelsToAdd.Count;
                int numPanels = Math.Min(36, newCount);

                int slotOffset = 0;
                // Filling of visible slots starts at the initial child panel's index and wraps.
                // With 4 visible and offset 2, slots 0 to 3 map to 2, 3, 0, 1. An unknown panel
                // gives offset 0.
                if (pOptions.InitialChildPanel != null) {
                    slotOffset = m_pChildPanels.IndexOf(pOptions.InitialChildPanel);
                    slotOffset = slotOffset >= 0 ? slotOffset : 0;
                }

                int objIndex = 0;

                for (int slotIndex = 0; slotIndex < numPanels; ++slotIndex) {
                    // Beyond the current list length, new panels are appended and attached
                    // directly instead of going through SetPanel_.
                    if (m_pChildPanels.Count <= slotIndex) {
                        ChildPanel pChildPanel = panelsToAdd[objIndex];
                        m_pChildPanels.Add(pChildPanel);
                        AttachPanel_(pChildPanel);

                        ++objIndex;
                    }
                    else {
                        int numVisiblePanels = m_visiblePanels;
                        // Reaching this point needs a free visible slot, so m_visiblePanels is at
                        // least 1 and the modulo cannot divide by zero.
                        int slotIndexOffset = slotIndex > numVisiblePanels ? slotIndex : (slotIndex + slotOffset) % numVisiblePanels;
                        if (m_pChildPanels[slotIndexOffset].IsEmpty) {
                            // SetPanel_ disposes the empty placeholder it replaces.
                            SetPanel_(panelsToAdd[objIndex], slotIndexOffset);
                            ++objIndex;
                        }
                    }

                    if (objIndex >= panelsToAdd.Count) {
                        break;
                    }
                }

                UpdateVisiblePanels_();
                RefreshViewLayout_();

                // A lone new panel is selected. With several, selection is left as it was.
                if (panelsToAdd.Count == 1) {
                    panelsToAdd[0].SelectPanel();
                }
            }
        }

        /// <summary>
        /// Reads through m_pNativeImplViewPanel, which Dispose(true) disposes, so this is not meant
        /// for use after disposal.
        /// </summary>
        unsafe ViewPanelNativeImpl* NativeImpl {
	        get { return m_pNativeImplViewPanel.GetRef(); }
        }

        /// <summary>
        /// Nested try/finally blocks make each step run even if an earlier one throws. Explicit
        /// disposal also releases the native wrapper and the client-system object. The finalizer
        /// path only runs Destruct_ and the base class.
        /// </summary>
        protected override void Dispose(bool bManuallyDispose) {
	        if(bManuallyDispose) {
		        try {
			        Destruct_();
		        }finally {
			        try {
				        base.Dispose(bManuallyDispose);
			        }finally {
				        try {
					        m_pNativeImplViewPanel.Dispose();
				        }finally {
					        m_pClientSystemVC.Dispose();
				        }
			        }
		        }
	        }
	        else {
		        try {
			        Destruct_();
		        }finally {
			        base.Dispose(bManuallyDispose);
		        }
	        }
        }
    }
}
