/*
 * A Windows Forms control that shows a tree of client, site, device, map, web-link and saved-view
 * nodes, and reports check and selection changes. Filter and display settings reach it through
 * property setters, and most of them call RebuildTree_ only when the value actually changes. The
 * tree is built lazily: InitializeTree_ runs once, whether from OnCreateControl or from the first
 * public query. Selection is kept in step with the application's SelectionManager in both
 * directions, using the m_bAutoSelect and m_bProcessSelection flags to stop feedback loops.
 * Teardown runs through Destruct_, which unsubscribes every external handler before the nodes and
 * native wrappers are disposed.
 */
using System;
using GuiClr.SystemTree;
using GuiClr.App;

using CmnSys;
using Eagle;
using GuiClr.Base;

namespace GuiClr.DeviceTree
{
    public partial class DeviceTree : GuiClr.Base.Controls.MinMaxSizeNotifyControl
    {
        /// <summary>
        /// Clamps each dimension of the requested size to the control's minimum and maximum sizes,
        /// where a limit of 0 means no limit. For example, with MaximumSize.Width 200,
        /// MinimumSize.Width 0 and a requested width of 350, the result is 200 and no lower clamp
        /// applies. The maximum is applied before the minimum, so when the minimum is larger than
        /// the maximum the minimum wins.
        /// </summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size size)
        {
            if ((MaximumSize.Width > 0) && (size.Width > MaximumSize.Width))
            {
                size.Width = MaximumSize.Width;
            }
            if ((MinimumSize.Width > 0) && (size.Width < MinimumSize.Width))
            {
                size.Width = MinimumSize.Width;
            }

            if ((MaximumSize.Height > 0) && (size.Height > MaximumSize.Height))
            {
                size.Height = MaximumSize.Height;
            }
            if ((MinimumSize.Height > 0) && (size.Height < MinimumSize.Height))
            {
                size.Height = MinimumSize.Height;
            }

            return size;
        }

        /// <summary>
        /// The getter returns the resolved view. The setter stores the requested value in
        /// m_selectedView, which may be def, and resolves def to the state manager's
        /// DefaultDeviceTreeView for m_view. For example, setting def while the default is
        /// byLocation leaves m_selectedView = def and m_view = byLocation. OnViewChanged_ runs only
        /// if the resolved view differs from the current one, so switching from an explicit
        /// byLocation to def with that same default does not rebuild anything.
        /// </summary>
        public GuiClr.App.DeviceTreeView View
        {
            get
            {
                return m_view;
            }

            set
            {
                if (m_selectedView != value)
                {
                    m_selectedView = value;

                    GuiClr.App.DeviceTreeView newView = value;

                    if (value == GuiClr.App.DeviceTreeView.def)
                    {
                        newView = GuiClr.App.GuiManager.Instance.GetStateManager().DefaultDeviceTreeView;
                    }

                    if (m_view != newView)
                    {
                        m_view = newView;
                        OnViewChanged_();
                    }
                }
            }
        }

        /// <summary>
        /// Write-only property. Assigning the current value again is a no-op, so RebuildTree_ runs
        /// only on a real change; the same guard applies to the other filter setters below.
        /// </summary>
        public bool ContextMenus
        {
            set
            {
                if (m_bEnableContextMenus != value)
                {
                    m_bEnableContextMenus = value;
                    RebuildTree_();
                }
            }
        }

        /// <summary>
        /// A flag set of device states (connected, disconnected, recordedData) that decides which
        /// items are listed; ShouldShowTextSource_ reads it as well.
        /// </summary>
        public DeviceStates_t StatesToShow
        {
            get
            {
                return m_statesToShow;
            }

            set
            {
                if (m_statesToShow != value)
                {
                    m_statesToShow = value;
                    RebuildTree_();
                }
            }
        }

        /// <summary>
        /// A flag set of entity kinds to list; ShowEntities_ requires every bit of the kind asked
        /// about to be present.
        /// </summary>
        public EntityTypes_t EntitiesToShow
        {
            get
            {
                return m_entitiesToShow;
            }

            set
            {
                if (m_entitiesToShow != value)
                {
                    m_entitiesToShow = value;
                    RebuildTree_();
                }
            }
        }

        public bool ShowUnauthenticatedServers
        {
            set
            {
                if (m_bShowUnauthenticatedServers != value)
                {
                    m_bShowUnauthenticatedServers = value;
                    RebuildTree_();
                }
            }
        }

        public bool ShowErroredServers
        {
            set
            {
                if (m_bShowErroredServers != value)
                {
                    m_bShowErroredServers = value;
                    RebuildTree_();
                }
            }
        }

        public bool ShowCheckBoxes
        {
            set
            {
                if (m_bShowCheckBoxes != value)
                {
                    m_bShowCheckBoxes = value;
                    RebuildTree_();
                }
            }
        }

        /// <summary>
        /// Turning single-check mode on after the tree is built unchecks every node except
        /// m_pLastCheckedNode, so at most that one node stays checked. Turning it off changes no
        /// check states. When checked devices drive the active panel, the unchecking is wrapped in
        /// an ActivePanelTracker update batch, and the tree view's BeginUpdate/EndUpdate suppresses
        /// repainting for each node.
        /// </summary>
        public bool SingleDeviceCheckBoxes
        {
            set
            {
                if (m_pTreeView.SingleCheck != value)
                {
                    m_pTreeView.SingleCheck = value;

                    if (m_bInitialized && value)
                    {
                        if (m_bActivateCheckedDevices)
                        {
                            GuiClr.App.ActivePanelTracker.Instance.BeginUpdate();
                        }
                        m_pTreeView.BeginUpdate();
                        foreach (DeviceTreeNode pNode in m_pTreeView.Nodes)
                        {
                            UncheckNodes_(pNode);
                        }
                        m_pTreeView.EndUpdate();
                        if (m_bActivateCheckedDevices)
                        {
                            GuiClr.App.ActivePanelTracker.Instance.EndUpdate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After the tree is built, every node's checkbox visibility is recomputed bottom-up
        /// through ShowHideCheckBoxes_. Parent check states are then reset, because hierarchical
        /// mode derives a parent's state from its children. The work runs inside the same update
        /// brackets as SingleDeviceCheckBoxes.
        /// </summary>
        public bool HierarchicalCheckBoxes
        {
            set
            {
                if (m_bHierarchicalCheckBoxes != value)
                {
                    m_bHierarchicalCheckBoxes = value;
                    m_pTreeView.HierarchicalCheck = value;

                    if (m_bInitialized)
                    {
                        if (m_bActivateCheckedDevices)
                        {
                            GuiClr.App.ActivePanelTracker.Instance.BeginUpdate();
                        }
                        m_pTreeView.BeginUpdate();
                        foreach (DeviceTreeNode pNode in m_pTreeView.Nodes)
                        {
                            ShowHideCheckBoxes_(pNode);
                        }
                        m_pTreeView.ResetAllParentCheckStates();
                        m_pTreeView.EndUpdate();
                        if (m_bActivateCheckedDevices)
                        {
                            GuiClr.App.ActivePanelTracker.Instance.EndUpdate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The value is held by the inner tree view rather than a field here, and a change triggers
        /// a full rebuild.
        /// </summary>
        public bool CheckEditable
        {
            set
            {
                if (m_pTreeView.CheckEditable != value)
                {
                    m_pTreeView.CheckEditable = value;
                    RebuildTree_();
                }
            }
        }

        public bool SingleServerCheckBoxes
        {
            set
            {
                if (m_bSingleServerCheckBoxes != value)
                {
                    m_bSingleServerCheckBoxes = value;
                    RebuildTree_();
                }
            }
        }

        /// <summary>
        /// Read by OnItemDrag_; changing it affects only later drags, so no rebuild is needed.
        /// </summary>
        public bool DragItems
        {
            get
            {
                return m_bDragItems;
            }

            set
            {
                m_bDragItems = value;
            }
        }

        /// <summary>
        /// Cleared temporarily by OnTreeNodeSelected_ while it pushes a tree selection out, so that
        /// UpdateTreeFromSelection_ ignores the echo.
        /// </summary>
        public bool AutoSelect
        {
            get
            {
                return m_bAutoSelect;
            }

            set
            {
                m_bAutoSelect = value;
            }
        }

        public bool MergeSingleEntityDevices
        {
            get
            {
                return m_bMergeSingleEntityDevices;
            }

            set
            {
                if (m_bMergeSingleEntityDevices != value)
                {
                    m_bMergeSingleEntityDevices = value;
                    RebuildTree_();
                }
            }
        }

        public bool ShowEmptyRoots
        {
            get
            {
                return m_bShowEmptyRoots;
            }

            set
            {
                if (m_bShowEmptyRoots != value)
                {
                    m_bShowEmptyRoots = value;
                    RebuildTree_();
                }
            }
        }

        public bool ShowStatusDecorations
        {
            get
            {
                return m_bShowStatusDecorations;
            }

            set
            {
                if (m_bShowStatusDecorations != value)
                {
                    m_bShowStatusDecorations = value;
                    RebuildTree_();
                }
            }
        }

        /// <summary>
        /// Read-only here; nothing in this class assigns m_bShowDeviceLogicalIDs or
        /// m_bShowSavedViewsLogicalIDs.
        /// </summary>
        public bool ShowDeviceLogicalIDs
        {
            get
            {
                return m_bShowDeviceLogicalIDs;
            }
        }

        public bool ShowSavedViewsLogicalIDs
        {
            get
            {
                return m_bShowSavedViewsLogicalIDs;
            }
        }

        public bool MinimumPermissionsAllRequired
        {
            set
            {
                if (m_bMinimumPermissionsAllRequired != value)
                {
                    m_bMinimumPermissionsAllRequired = value;
                    RebuildTree_();
                }
            }
        }

        /// <summary>
        /// Only two styles are used: true maps to Fixed3D and false to None. If the inner tree view
        /// is given FixedSingle some other way, the getter reports false.
        /// </summary>
        public bool ShowBorder
        {
            get
            {
                return m_pTreeView.BorderStyle == System.Windows.Forms.BorderStyle.Fixed3D;
            }

            set
            {
                System.Windows.Forms.BorderStyle borderStyle;
                
                if (value == false)
                {
                    borderStyle = System.Windows.Forms.BorderStyle.None;
                }
                else
                {
                    borderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                }
                m_pTreeView.BorderStyle = borderStyle;
            }
        }

        /// <summary>
        /// InitializeTree_ runs first so the tree exists even if the control has not been created
        /// yet. The first argument selects checked (true) or unchecked (false) devices, and the
        /// results are written into the caller-supplied native vector.
        /// </summary>
        public unsafe void GetCheckedDevices(DeviceAddressVect_t* checkedDevices)
        {
            InitializeTree_();
            GetCheckedDevices_(true, checkedDevices, false);
        }

        //*******************************************************************
        public unsafe void GetUncheckedDevices(DeviceAddressVect_t* checkedDevices)
        {
            InitializeTree_();
            GetCheckedDevices_(false, checkedDevices, false);
        }

        //*******************************************************************
        public event DeviceAndBoolHandler DeviceChecked
        {
            // Synchronized add and remove lock on this instance, so concurrent subscribers cannot
            // lose each other's delegate combination; the same pattern is used for every event
            // below.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DeviceChecked_ += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DeviceChecked_ -= value;
            }
        }

        /// <summary>
        /// Copies the delegate into a local before the null test, so that an unsubscribe on another
        /// thread between the test and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected unsafe void raise_DeviceChecked(CmnSys.DeviceAddress* pAddress, bool bChecked)
        {
            DeviceAndBoolHandler handler = DeviceChecked_;
            if (handler != null)
            {
                handler(pAddress, bChecked);
            }
        }

        //*******************************************************************
        public event DeviceHandler DeviceUserChecked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DeviceUserChecked_ += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DeviceUserChecked_ -= value;
            }
        }

        protected unsafe void raise_DeviceUserChecked(CmnSys.DeviceAddress* pAddress)
        {
            DeviceHandler handler = DeviceUserChecked_;
            if (handler != null)
            {
                handler(pAddress);
            }
        }

        //*******************************************************************
        public event UuidBoolHandler TextSourceChecked
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                TextSourceChecked_ += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                TextSourceChecked_ -= value;
            }
        }

        protected unsafe void raise_TextSourceChecked(Eagle.Uuid* pUuid, bool bChecked)
        {
            UuidBoolHandler handler = TextSourceChecked_;
            if (handler != null)
            {
                handler(pUuid, bChecked);
            }
        }

        //*******************************************************************
        public GuiClr.App.ClientRefObject SelectedObject
        {
            get
            {
                GuiClr.App.ClientRefObject clientRefObject = null;

                InitializeTree_();

                DeviceTreeNode pDevTreeNode = m_pTreeView.SelectedNode as DeviceTreeNode;

                if (pDevTreeNode != null)
                {
                    clientRefObject = pDevTreeNode.ClientRefObjectList;
                }

                return clientRefObject;
            }
        }

        //*******************************************************************
        public bool ActivateCheckedDevices
        {
            get
            {
                return m_bActivateCheckedDevices;
            }
        }

        //*******************************************************************
        public event VoidHandler SelectedObjectChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                SelectedObjectChangedUpdate_ += value;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                SelectedObjectChangedUpdate_ -= value;
            }
        }

        protected void raise_SelectedObjectChanged()
        {
            VoidHandler handler = SelectedObjectChangedUpdate_;
            if (handler != null)
            {
                handler();
            }
        }

        //*******************************************************************
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            ((IDisposable)m_pMapVC).Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_iconList.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    ((IDisposable)m_pNativeImpl).Dispose();
                                }
                                finally
                                {
                                    ((IDisposable)m_pSitesVC).Dispose();
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                try
                {
                    this.Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        //*******************************************************************
        protected virtual unsafe void BuildSiteBranch_(boost.SiteList* pList, DeviceTreeNode pParentNode)
        {
            // An empty list is tested before the do-while, because the loop body would otherwise
            // read item 0 of an empty vector.
            UInt64 index = 0;

            if (0 < NativeMethods.SiteVectorSize(NativeMethods.SiteListVector(pList)))
            {
                do
                {
                    boost.SiteItem* pSite = NativeMethods.SiteItemAt(NativeMethods.SiteListItems(pList), index);
                    if (CreateSiteNode_(pSite, pParentNode, -1) == null)
                    {
                        NativeMethods.SiteVectorErase(NativeMethods.SiteListVector(pList), index);
                    }
                    else
                    {
                        ++index;
                    }

                } while (index < NativeMethods.SiteVectorSize(NativeMethods.SiteListVector(pList)));
            }
        }

        //*******************************************************************
        protected void RecursiveNodeCleanup_(System.Windows.Forms.TreeNode pNode)
        {
            if (pNode != null)
            {
                foreach (System.Windows.Forms.TreeNode pChildNode in pNode.Nodes)
                {
                    RecursiveNodeCleanup_(pChildNode);
                }

                CleanupNode_(pNode);
            }
        }

        //*******************************************************************
        protected void RecursiveNodeDelete_(System.Windows.Forms.TreeNode pNode)
        {
            if (pNode != null)
            {
                foreach (System.Windows.Forms.TreeNode pChildNode in pNode.Nodes)
                {
                    RecursiveNodeDelete_(pChildNode);
                }

                if (pNode != null)
                {
                    IDisposable pDisposable = pNode as IDisposable;
                    if (pDisposable != null)
                    {
                        pDisposable.Dispose();
                    }
                }
            }
        }

        //*******************************************************************
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            InitializeTree_();
        }

        //*******************************************************************
        protected void OnUserCheckingNode_(System.Windows.Forms.TreeNode pNode)
        {
            if (m_bActivateCheckedDevices)
            {
                GuiClr.App.ActivePanelTracker.Instance.BeginUpdate();
            }
        }

        //*******************************************************************
        protected void UpdateTreeFromSelection_()
        {
            if (m_bAutoSelect)
            {
                System.Windows.Forms.TreeNode pNode = TreeNodeForSelection_();
                m_bProcessSelection = false;
                if (pNode == null)
                {
                    m_pTreeView.SelectNode(null);
                }
                else
                {
                    m_pTreeView.SelectNode(pNode);
                }
                m_bProcessSelection = true;
            }
        }

        //*******************************************************************
        protected virtual void DoItemDrag_(System.Windows.Forms.TreeNode pNode)
        {
            DeviceTreeNode pDevTreeNode = pNode as DeviceTreeNode;

            if (pDevTreeNode != null)
            {
                GuiClr.App.ClientRefObject pRefObject = pDevTreeNode.ClientRefObjectList;

                if (pRefObject != null)
                {
                    System.Windows.Forms.DataObject pDataObject = new System.Windows.Forms.DataObject();
                    pDataObject.SetData(typeof(GuiClr.App.ClientRefObject), pRefObject);
                    m_pTreeView.DoDragDrop(pDataObject, System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Move);
                }
            }
        }

        //*******************************************************************
        protected virtual void SetInitialState_(DeviceTreeNode pNode)
        {
            if (ShowCheckBox_(pNode))
            {
                m_pTreeView.SetChecked(pNode, false);
            }
        }

        //*******************************************************************
        protected unsafe DeviceTreeNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        //*******************************************************************
        private unsafe void Destruct_()
        {
            m_bActivateCheckedDevices = false;

            // Remove the event handler
            m_pVC.NewServerList -= OnNewServerList_;

            m_pSitesVC.op_MemberSelection().SiteChanged -= OnSiteChanged_;
            m_pVC.CustomViewTabEdited -= OnViewChanged_;
            m_pVC.WebLinkChanged -= OnWebLinkChanged_;

            m_pUserRightsVC.PermissionChanged[Permission_t.DescribeMap] -= OnMapsAllowedChanged_;
            m_pUserRightsVC.PermissionChanged[Permission_t.DescribeWebLink] -= OnWebLinksAllowedChanged_;
            m_pUserRightsVC.PermissionChanged[Permission_t.DescribeView] -= OnSavedViewsAllowedChanged_;

            GuiClr.App.StateManager.DefaultDeviceTreeViewChanged -= OnDefaultViewChanged_;

            GuiClr.App.GuiManager.Instance.SelectionManager.SelectionChanged -= UpdateTreeFromSelection_;

            // The node resources are disposed before the tree view itself is disposed.
            foreach (System.Windows.Forms.TreeNode pNode in m_pTreeView.Nodes)
            {
                RecursiveNodeDelete_(pNode);
            }

            // Each owned object is disposed and its field nulled, so a second pass through
            // Destruct_ skips the null-guarded disposals.
            if (m_pTreeView != null)
            {
                m_pTreeView.Dispose();
            }
            m_pTreeView = null;

            if (m_pNodeStatusIndexSortedList != null)
            {
                IDisposable pDisposable = m_pNodeStatusIndexSortedList as IDisposable;
                if (pDisposable != null)
                {
                    pDisposable.Dispose();
                }
            }
            m_pNodeStatusIndexSortedList = null;

            if (m_defaultContextMenuStrip != null)
            {
                m_defaultContextMenuStrip.Dispose();
            }
            m_defaultContextMenuStrip = null;
        }

        //*******************************************************************
        private unsafe void InitializeTree_()
        {
            if (!m_bInitialized)
            {
                m_bInitialized = true;

                RebuildTree_();

                m_pTreeView.BeginUpdate();

                if (m_pTreeView.SelectedNode != null)
                {
                    m_pTreeView.SelectedNode.EnsureVisible();
                    NativeMethods.SetScrollPos((HWND__*)m_pTreeView.Handle.ToPointer(), 0, 0, 0);
                }

                m_pTreeView.EndUpdate();
            }
        }

        //*******************************************************************
        private void ClearAllNodes_()
        {
            if (m_pTreeView != null)
            {
                var pNodes = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();

                foreach (System.Windows.Forms.TreeNode pNode in m_pTreeView.Nodes)
                {
                    pNodes.Add(pNode);
                }

                foreach (System.Windows.Forms.TreeNode pNode in pNodes)
                {
                    DeleteNode_(pNode);
                }

                // The cached branch roots are nulled so that the permission handlers treat each
                // branch as absent and build it again rather than touching deleted nodes.
                m_pClientNode = null;
                m_pViewTabsRootNode = null;
                m_pMapRootNode = null;
                m_pWebLinksRootNode = null;
            }
        }

        //*******************************************************************
        private unsafe void GenerateOverlays_(System.Drawing.Bitmap pBitmapBase,
                                                    NodeType nodeType, Int32* indexValue)
        {
            NodeStatus nodeStatus;

            nodeStatus.nodeState = NodeState.Unknown;
            nodeStatus.nodeType = nodeType;
            GenerateOverlay_(pBitmapBase, GuiClr.Base.Helpers.ResourceLoader.GetIcon("UnknownOverlay").ToBitmap(), nodeStatus, indexValue);

            nodeStatus.nodeState = NodeState.Connected;
            nodeStatus.nodeType = nodeType;
            GenerateOverlay_(pBitmapBase, GuiClr.Base.Helpers.ResourceLoader.GetIcon("ConnectedOverlay").ToBitmap(), nodeStatus, indexValue);

            nodeStatus.nodeState = NodeState.Disconnected;
            nodeStatus.nodeType = nodeType;
            GenerateOverlay_(pBitmapBase, GuiClr.Base.Helpers.ResourceLoader.GetBitmap("DisconnectedOverlay"), nodeStatus, indexValue);

            nodeStatus.nodeState = NodeState.RecordedData;
            nodeStatus.nodeType = nodeType;
            GenerateOverlay_(pBitmapBase, GuiClr.Base.Helpers.ResourceLoader.GetIcon("TimedOutOverlay").ToBitmap(), nodeStatus, indexValue);

            nodeStatus.nodeState = NodeState.LoggedOut;
            nodeStatus.nodeType = nodeType;
            GenerateOverlay_(pBitmapBase, GuiClr.Base.Helpers.ResourceLoader.GetBitmap("LockOverlay"), nodeStatus, indexValue);

            nodeStatus.nodeState = NodeState.Waiting;
            nodeStatus.nodeType = nodeType;
            GenerateOverlay_(pBitmapBase, GuiClr.Base.Helpers.ResourceLoader.GetBitmap("WaitOverlay"), nodeStatus, indexValue);

            nodeStatus.nodeState = NodeState.Incompatible;
            nodeStatus.nodeType = nodeType;
            GenerateOverlay_(pBitmapBase, GuiClr.Base.Helpers.ResourceLoader.GetIcon("IncompatibleOverlay").ToBitmap(), nodeStatus, indexValue);

        }

        //*******************************************************************
        private unsafe bool ShouldShowTextSource_(boost.TextSourceHandle* pTextSource)
        {
            // Unlisted text sources are not visible
            if (NativeMethods.TextSourceIsUnlisted(pTextSource))
            {
                return false;
            }

            // Only display if the state is what we want to show
            CmnSys.TextTransact.TextSourceState_t state = (CmnSys.TextTransact.TextSourceState_t)(*(int*)NativeMethods.StateValuePtr(NativeMethods.TextSourceState(pTextSource)));

            bool bIsConnected = ((state == CmnSys.TextTransact.TextSourceState_t.acquiring) ||
                                  (state == CmnSys.TextTransact.TextSourceState_t.streaming));

            bool bIsToFile = ((state == CmnSys.TextTransact.TextSourceState_t.parsingFile) ||
                               (state == CmnSys.TextTransact.TextSourceState_t.formattingFile));

            bool bIsDisonnected = !bIsConnected;

            DeviceStates_t statesToShow = m_statesToShow;

            bool bShowConnected = (statesToShow & DeviceStates_t.connected) == DeviceStates_t.connected;
            bool bShowDisconnected = (statesToShow & DeviceStates_t.disconnected) == DeviceStates_t.disconnected;
            bool bShowRecordedData = (statesToShow & DeviceStates_t.recordedData) == DeviceStates_t.recordedData;

            if ((bIsConnected && bShowConnected) ||
                 (bIsToFile && bShowRecordedData) ||
                 (bIsDisonnected && bShowDisconnected))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //*******************************************************************
        private void OnSiteChanged_()
        {
            if (m_view == GuiClr.App.DeviceTreeView.byLocation)
            {
                RebuildTree_();
            }
        }

        //*******************************************************************
        private void OnTreeNodeSelected_(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (m_bProcessSelection && m_bAutoSelect)
            {
                m_bAutoSelect = false;
                UpdateSelectionFromTree_(e.Node);
                m_bAutoSelect = true;
            }

            this.raise_SelectedObjectChanged();
        }

        //*******************************************************************
        private void OnTreeViewCollapseExpand_(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            DeviceTreeNode pDevTreeNode = e.Node as DeviceTreeNode;

            if (pDevTreeNode != null)
            {
                pDevTreeNode.UpdateDisplay();
            }
        }

        //*******************************************************************
        private void OnTreeViewBeforeCollapse_(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
        }

        //*******************************************************************
        private void OnResize_(object sender, System.EventArgs e)
        {
            this.PerformLayout();
        }

        //*******************************************************************
        private void OnItemDrag_(object sender, System.Windows.Forms.ItemDragEventArgs e)
        {
            System.Windows.Forms.TreeNode pNode = e.Item as System.Windows.Forms.TreeNode;

            if (pNode != null && m_bDragItems)
            {
                DoItemDrag_(pNode);
            }
        }

        //*******************************************************************
        private bool ShowEntities_(EntityTypes_t entityType)
        {
            return (m_entitiesToShow & entityType) == entityType;
        }

        //*******************************************************************
        private void OnDefaultViewChanged_()
        {
            if (m_selectedView == GuiClr.App.DeviceTreeView.def)
            {
                GuiClr.App.DeviceTreeView newView = GuiClr.App.GuiManager.Instance.GetStateManager().DefaultDeviceTreeView;

                if (m_view != newView)
                {
                    m_view = newView;
                    OnViewChanged_();
                }
            }
        }

        //*******************************************************************
        private void ShowHideCheckBoxes_(DeviceTreeNode pNode)
        {
            foreach (DeviceTreeNode pChildNode in pNode.Nodes)
            {
                ShowHideCheckBoxes_(pChildNode);
            }

            m_pTreeView.SetCheckBoxVisible(pNode, ShowCheckBox_(pNode));
        }

        //*******************************************************************
        private void UncheckNodes_(DeviceTreeNode pNode)
        {
            foreach (DeviceTreeNode pChildNode in pNode.Nodes)
            {
                UncheckNodes_(pChildNode);
            }

            if (pNode != m_pLastCheckedNode)
            {
                m_pTreeView.SetChecked(pNode, false);
            }
        }

        //*******************************************************************
        private void OnMapsAllowedChanged_(bool bAllowed)
        {
            if (m_view == GuiClr.App.DeviceTreeView.byDevice)
            {
                if (ShowMaps_)
                {
                    if (m_pMapRootNode == null)
                    {
                        RebuildMapBranch_();
                    }
                }
                else
                {
                    if (m_pMapRootNode != null)
                    {
                        DeleteNode_(m_pMapRootNode);
                    }
                    m_pMapRootNode = null;
                }
            }
        }

        //*******************************************************************
        private void OnWebLinksAllowedChanged_(bool bAllowed)
        {
            if (m_view == GuiClr.App.DeviceTreeView.byDevice)
            {
                if (ShowWebLinks_)
                {
                    if (m_pWebLinksRootNode == null)
                    {
                        RebuildWebLinksBranch_();
                    }
                }
                else
                {
                    if (m_pWebLinksRootNode != null)
                    {
                        DeleteNode_(m_pWebLinksRootNode);
                    }
                    m_pWebLinksRootNode = null;
                }
            }
        }

        //*******************************************************************
        private void OnSavedViewsAllowedChanged_(bool bAllowed)
        {
            if (m_view == GuiClr.App.DeviceTreeView.byDevice)
            {
                if (ShowSavedViews_)
                {
                    if (m_pViewTabsRootNode == null)
                    {
                        RebuildViewBranch_();
                    }
                }
                else
                {
                    if (m_pViewTabsRootNode != null)
                    {
                        DeleteNode_(m_pViewTabsRootNode);
                    }
                    m_pViewTabsRootNode = null;
                }
            }
        }

        //*******************************************************************
        private bool ShowMaps_
        {
            get
            {
                return (ShowEntities_(EntityTypes_t.map)) &&
                       (GuiClr.App.GuiManager.Instance.HasCap(GuiClr.App.AppCaps_t.Maps)) &&
                       (m_pUserRightsVC.IsAllowed(Permission_t.DescribeMap));
            }
        }

        //*******************************************************************
        private bool ShowWebLinks_
        {
            // Same three-way test for web links: entity filter, WebLinks capability and
            // DescribeWebLink permission.
            get
            {
                return (ShowEntities_(EntityTypes_t.webLink)) &&
                       (GuiClr.App.GuiManager.Instance.HasCap(GuiClr.App.AppCaps_t.WebLinks)) &&
                       (m_pUserRightsVC.IsAllowed(Permission_t.DescribeWebLink));
            }
        }

        //*******************************************************************
        private bool ShowSavedViews_
        {
            // Same three-way test for saved views: entity filter, Views capability and
            // DescribeView permission.
            get
            {
                return (ShowEntities_(EntityTypes_t.view)) &&
                       (GuiClr.App.GuiManager.Instance.HasCap(GuiClr.App.AppCaps_t.Views)) &&
                       (m_pUserRightsVC.IsAllowed(Permission_t.DescribeView));
            }
        }

        //*******************************************************************
        protected readonly Owl.SitesViewRef m_pSitesVC;

        //*******************************************************************
        // State variables

        //*******************************************************************
        protected GuiClr.App.DeviceTreeView m_view;
        /// <summary>
        /// The view as requested, which may be def; m_view holds the resolved view that is actually
        /// displayed.
        /// </summary>
        protected GuiClr.App.DeviceTreeView m_selectedView;
        /// <summary>
        /// The inner tree control that owns all nodes; it is null after Destruct_.
        /// </summary>
        protected GuiClr.Base.Controls.TreeView m_pTreeView;

        /// <summary>
        /// Disposed and nulled in Destruct_.
        /// </summary>
        protected DeviceTreeContext m_defaultContextMenuStrip;

        //*******************************************************************
        protected System.Collections.SortedList m_pNodeStatusIndexSortedList;

        protected DeviceStates_t m_statesToShow;

        protected EntityTypes_t m_entitiesToShow;

        /// <summary>
        /// The image list disposed during the disposing branch of Dispose.
        /// </summary>
        private readonly System.Windows.Forms.ImageList m_iconList;
        protected bool m_bEnableContextMenus;
        protected bool m_bShowUnauthenticatedServers;
        protected bool m_bShowErroredServers;
        protected bool m_bShowCheckBoxes;

        protected bool m_bHierarchicalCheckBoxes;

        //*******************************************************************
        // Drag and drop state
        private bool m_bDragItems;

        //*******************************************************************
        // Auto selection state
        private bool m_bAutoSelect;
        /// <summary>
        /// False only while UpdateTreeFromSelection_ is selecting a node, so OnTreeNodeSelected_
        /// does not forward that selection back.
        /// </summary>
        protected bool m_bProcessSelection;

        //*******************************************************************
        private bool m_bAddingNewItems;

        //*******************************************************************
        private bool m_bSingleServerCheckBoxes;
        /// <summary>
        /// Set once by InitializeTree_ and never cleared here; the check-box setters touch existing
        /// nodes only after it is set.
        /// </summary>
        private bool m_bInitialized;

        //*******************************************************************
        private bool m_bMergeSingleEntityDevices;
        private bool m_bShowEmptyRoots;
        private bool m_bShowStatusDecorations;
        private bool m_bShowDeviceLogicalIDs;
        private bool m_bShowSavedViewsLogicalIDs;
        /// <summary>
        /// When true, check-driven updates are wrapped in ActivePanelTracker BeginUpdate/EndUpdate;
        /// Destruct_ clears it.
        /// </summary>
        private bool m_bActivateCheckedDevices;

        //*******************************************************************
        // Scoped view state
        private bool m_bFilteredDevices;
        /// <summary>
        /// Its setter calls RebuildTree_ when the value changes.
        /// </summary>
        private bool m_bMinimumPermissionsAllRequired;

        //*******************************************************************
        // Persistent node state
        private DeviceTreeClientNode m_pClientNode;
        /// <summary>
        /// Roots of the optional branches; each is null while its branch is absent, and the
        /// permission handlers rely on that to decide whether to build or delete the branch.
        /// </summary>
        private System.Windows.Forms.TreeNode m_pViewTabsRootNode;
        private System.Windows.Forms.TreeNode m_pMapRootNode;
        private System.Windows.Forms.TreeNode m_pWebLinksRootNode;

        /// <summary>
        /// The one node exempted by UncheckNodes_ when single-check mode is switched on.
        /// </summary>
        private System.Windows.Forms.TreeNode m_pLastCheckedNode;

        //*******************************************************************
        protected readonly Owl.DeviceTreeNativeHandle m_pNativeImpl;

        //*******************************************************************
        // Event model
        private DeviceAndBoolHandler DeviceChecked_;
        /// <summary>
        /// Backing delegates for the public events; each is read once into a local by its raise_
        /// method.
        /// </summary>
        private DeviceHandler DeviceUserChecked_;

        private UuidBoolHandler TextSourceChecked_;
        private VoidHandler SelectedObjectChangedUpdate_;

        //*******************************************************************
        private readonly Owl.MapViewRef m_pMapVC;

        //*******************************************************************
        private GuiClr.Client.ViewControls.ClientSystemVC m_pVC;

        /// <summary>
        /// Source of the permission checks and PermissionChanged events used for the map, web-link
        /// and saved-view branches.
        /// </summary>
        private GuiClr.App.UserRightsVC m_pUserRightsVC;
    }
}
