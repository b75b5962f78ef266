/*
 * Represents the top of an access control tree. It tracks the root status from the system catalog,
 * keeps name, connection state and visibility current through change events, and fills in child
 * panel and door nodes. Child creation is split into batches handed to the view state as tasks.
 * IsWorking stays true from construction until the last batch finishes, or until it is known that
 * nothing will be added. The view decides which entities become children: none when only the root
 * is shown, every door in a flattened view, and otherwise panels plus doors that have no panel.
 */
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.SystemTree
{
    public class AccessControlRootTreeNode : TreeNode
    {
        /// <summary>
        /// The subscriptions and the cached ClientRefObject are keyed by the root status Id, so
        /// they rely on the catalog lookup returning a status. Passing false for
        /// initializeEntityStatus skips the first name update and the initial child population.
        /// </summary>
        public AccessControlRootTreeNode(IViewState viewState, AccessControlGid accessControlId, INodeTreeFactory nodeFactory,
            bool initializeEntityStatus = true) : base(viewState, accessControlId, nodeFactory)
        {
            NodeType = NodeType.AccessControlRoot;
            Gid = accessControlId;
            AccessControlRootStatus = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatus(accessControlId);

            if (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None)
            {
                ShowCheckbox = false;
            }

            AttachCb_();
            IsWorking = true;
            if (initializeEntityStatus)
            {
                InitializeEntityStatus();
            }

            // Cached once here; a later root status replacement does not change it.
            m_clientRefObject = new ClientRefObject(m_accessControlRootStatus.Id);
        }

      
        public IAccessControlRootStatus AccessControlRootStatus
        {
            get { return m_accessControlRootStatus; }
            private set
            {
                base.SetValue_(ref m_accessControlRootStatus, value, () => AccessControlRootStatus);
            }
        }

        public override ClientRefObject ClientRefObject
        {
            get
            {
                return m_clientRefObject;
            }
        }

        public override bool IsDraggable
        {
            get
            {
                return false;
            }
        }

        public override void Dispose()
        {
            DetachCb_();
            base.Dispose();
        }

        #region Commands

        /// <summary>
        /// Builds a new command on each read. It is available only when there is a root status, the
        /// app has the SetupPanel capability, the root is connected and the AccessControl privilege
        /// is granted on the root id. For example, a connected root without the privilege gives
        /// Available false.
        /// </summary>
        public SetupPanelCommand SetupCommand
        {
            get
            {
                var curSetupPanelCommand = new SetupPanelCommand();
                curSetupPanelCommand.Available = false;

                if (AccessControlRootStatus != null)
                {
                    bool isConnected = AccessControlRootStatus.IsConnected;
                    bool isAvailable = false;
                    if (GuiManager.Instance.HasCap(AppCaps_t.SetupPanel))
                    {
                        isAvailable = isConnected && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AccessControl,
                                   AccessControlRootStatus.Id);
                    }

                    curSetupPanelCommand.Available = isAvailable;
                }

                return curSetupPanelCommand;
            }
        }

        #endregion

        /// <summary>
        /// A root node's visibility is judged on the root status alone, with no entity status.
        /// </summary>
        protected virtual bool IsVisible_()
        {
            return m_viewState.ShouldShowAccessControlObject(AccessControlRootStatus, null);
        }

        /// <summary>
        /// Refreshes name and state, then passes every entity the catalog knows under this root to
        /// the list-change handler as additions.
        /// </summary>
        protected virtual void InitializeEntityStatus()
        {
            var curRootGid = Gid as AccessControlGid;

            UpdateAccessControlRootStatus_();
            OnAccessControlEntityStatusListChanged_(GuiManager.Instance.SystemCatalog.GetAccessControlEntityStatuses(curRootGid),
                new List<AccessControlGid>());
        }

        protected override void OnMouseDoubleClick_()
        {
            IsExpanded = !IsExpanded;
        }

        /// <summary>
        /// Matches when the base test matches or when Name contains the search text, ignoring case.
        /// </summary>
        protected override bool StringMatch_(string searchStr)
        {
            if (base.StringMatch_(searchStr))
                return true;

            if (String.Format("{0}", Name).IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            return false;
        }

        protected override void StartDrag_(object mouseEventArgs)
        {
            if (!IsDraggable)
            {
                return;
            }

            base.StartDrag_(mouseEventArgs);
        }
        #region Private methods

        void AttachCb_()
        {
            GuiManager.Instance.SystemCatalog.AccessControlRootStatusChanged[m_accessControlRootStatus.Id] +=
                OnAccessControlRootStatusChanged_;
            GuiManager.Instance.SystemCatalog.AccessControlEntityStatusListChanged[m_accessControlRootStatus.Id] +=
                OnAccessControlEntityStatusListChanged_;
        }

        void DetachCb_()
        {
            GuiManager.Instance.SystemCatalog.AccessControlRootStatusChanged[m_accessControlRootStatus.Id] -=
                OnAccessControlRootStatusChanged_;
            GuiManager.Instance.SystemCatalog.AccessControlEntityStatusListChanged[m_accessControlRootStatus.Id] -=
                OnAccessControlEntityStatusListChanged_;
        }

        private void OnAccessControlRootStatusChanged_(IAccessControlRootStatus newAccessControlRootStatus)
        {
            m_accessControlRootStatus = newAccessControlRootStatus;

            UpdateAccessControlRootStatus_();
        }

        /// <summary>
        /// Unlike the entity node, the root status check runs even when decorations are hidden.
        /// Whenever a status exists, its IsConnected decides NodeState, and the forced Connected
        /// holds only when there is no status.
        /// </summary>
        private void UpdateAccessControlRootStatus_()
        {
            DisplayName = (m_accessControlRootStatus != null)
                ? m_accessControlRootStatus.Name
                : mr_defaultDiplayName;

            if (!m_viewState.ShowStatusDecorations)
            {
                //If this shouldnt show the decorations should always show connected.
                NodeState = NodeState.Connected;
            }

            if(m_accessControlRootStatus != null)
            {
                if (!AccessControlRootStatus.IsConnected)
                {
                    NodeState = NodeState.Disconnected;
                }
                else
                {
                    NodeState = NodeState.Connected;
                }
            }
            IsVisible = IsVisible_();
        }

        /// <summary>
        /// With ShowOnlyAccessControlRoot set, no children are ever made, so the working flag is
        /// cleared here. Otherwise a non-flattened view keeps panels and doors with no PanelId, a
        /// flattened view keeps every door and no panels, and all other entity types are dropped.
        /// Removals run before the kept entities are queued.
        /// </summary>
        protected virtual void OnAccessControlEntityStatusListChanged_(IEnumerable<IAccessControlEntityStatus> addedEntities,
            IEnumerable<AccessControlGid> removedEntities)
        {
            // Do not add child nodes, if this is application configuration selector.
            if (m_viewState.ShowOnlyAccessControlRoot)
            {
                IsWorking = false;
                return;
            }


            //If this is a flattened view we do not want to show panels
            var filteredAddedNodes = new List<IAccessControlEntityStatus>();
            foreach(var curEntity in addedEntities)
            {
                // We want to filter out panels from the flattened view.
                if(curEntity.EntityType == AccessControlEntityStatusType.panel
                    && m_viewState.ViewType != SystemViewType.Flattened)
                {
                    filteredAddedNodes.Add(curEntity);
                    continue;
                }

                // We want to filter out doors if this is not a root relationship
                if(curEntity is IAccessControlEntityStatusDoor curDoorStatus
                    && (m_viewState.ViewType == SystemViewType.Flattened || curDoorStatus.PanelId == null))
                {
                    filteredAddedNodes.Add(curEntity);
                    continue;
                }


            }

            foreach (var curGid in removedEntities)
            {
                RemoveNode_(curGid);
            }

            AddChildNodes_(filteredAddedNodes);

        }

        /// <summary>
        /// Splits the additions into slices of k_batchProcessingNodeSize and queues one task per
        /// slice. If the batch size were 50, then 120 entities would give slices 0-49, 50-99 and
        /// 100-119, and only the third task would be flagged as the last operation. Each slice is
        /// copied into its own list, so a task no longer depends on the source enumerable.
        /// </summary>
        private void AddChildNodes_(IEnumerable<IAccessControlEntityStatus> addedEntities)
        {
            int curCount = k_batchProcessingNodeSize;

            int curTotal = addedEntities.Count();


            int curIndex = 0;
            while (curIndex < curTotal)
            {
                // A per-iteration copy, captured by the lambda together with the slice and the
                // last-operation flag.
                var curIndexInner = curIndex;
                int curSliceEnd = Math.Min(curIndexInner + curCount, curTotal);
                var siteObjects = new List<IAccessControlEntityStatus>(addedEntities.Skip(curIndexInner).Take(curSliceEnd - curIndexInner));
                var curIsLastOp = curSliceEnd == curTotal;
                m_viewState.AddTask(() => DoCreatePartialChildNodes_(siteObjects, curIsLastOp));

                curIndex += curCount;
            }

            // Nothing will be added, so update the working flag accordingly 
            if (curTotal == 0)
            {
                // No task is queued that could clear the flag, so it is cleared here.
                IsWorking = false;
            }
        }

        /// <summary>
        /// Creates a panel or door node for each entity and ignores other types, then raises the
        /// HasVisibleChildren notification. Only the task carrying the final slice clears
        /// IsWorking.
        /// </summary>
        protected virtual void DoCreatePartialChildNodes_(IEnumerable<IAccessControlEntityStatus> addedEntities, bool bIsLastOp)
        {
            foreach (var curModel in addedEntities)
            {
                if (curModel.EntityType == AccessControlEntityStatusType.panel)
                {
                    AddNode_(new AccessControlPanelTreeNode(m_viewState, curModel.Id, NodeFactory));
                }
                else if (curModel.EntityType == AccessControlEntityStatusType.door)
                {
                    AddNode_(new AccessControlDoorTreeNode(m_viewState, curModel.Id, NodeFactory));
                }
            }

            RaisePropertyChanged_(()=> HasVisibleChildren);
            if (bIsLastOp)
            {
                IsWorking = false;
            }
        }

        #endregion

        #region State

        /// <summary>
        /// Shown as the name while there is no root status.
        /// </summary>
        private static readonly string mr_defaultDiplayName = "AccessControlRoot";

        private IAccessControlRootStatus m_accessControlRootStatus;
        private ClientRefObject m_clientRefObject;

        #endregion
    }

}
