/*
 * Builds tree nodes for access control entities such as doors. AccessControlEntityTreeNode reads
 * an entity status and its root's status from the system catalog. It subscribes to their change
 * events, keyed by entity and root ids, and recomputes display name, connection state and
 * visibility whenever either status changes. Dispose removes those subscriptions again. Entity
 * list changes add children picked by the overridable GetEntitiesToAdd_ and CreateTreeNodeChild_,
 * and remove children whose ids were dropped. AccessControlDoorTreeNode adds the door commands:
 * granting access, adding to a view panel on double-click, and viewing linked devices.
 */
using EagleCs;
using GuiClr.App;
using GuiClr.App.Alerts;
using GuiClr.App.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// Leaf node for a door. It keeps the empty default of GetEntitiesToAdd_, so list changes never
    /// give it children.
    /// </summary>
    public class AccessControlDoorTreeNode : AccessControlEntityTreeNode
    {
        /// <summary>
        /// The base constructor has already looked up the statuses, subscribed and set NodeState
        /// before this body runs, so NodeState is current when the add-to-panel availability is
        /// read below.
        /// </summary>
        public AccessControlDoorTreeNode(IViewState viewState, AccessControlGid accessControlId, INodeTreeFactory nodeFactory) 
            : base(viewState, accessControlId, nodeFactory)
        {
            NodeType = NodeType.AccessControlDoor;
            m_accessControlGid = accessControlId;
            m_cameraInPanelHelper = new CameraInPanelHelper();

            // The checkbox is hidden only when single-object checking is active, there is no
            // hierarchical checkbox behaviour, and checkboxes are switched off in the view.
            if ((m_viewState.SingleObjectCheckMode != SingleObjectCheckModes.None) &&
                (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None) &&
                (m_viewState.ShowCheckBoxes == false))
            {
                ShowCheckbox = false;
            }

            // Availability is set once here, from the grant privilege checked against this door's
            // cluster id, and is not rechecked later.
            m_grantAccessControlCommand = new GrantDoorAccessCommand(m_accessControlGid, GuiManager.Instance.AccessControlManager, 
                GuiManager.Instance.SystemCatalog, new AlertFactory(), GuiManager.Instance.AlertManager)
            {
                Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.AccessControlGrantDoor,
                    m_accessControlGid.ToClusterGid)
            };

            // Availability is read once at construction from the double-click setting and the
            // NodeState at that moment; later connection changes do not update it.
            m_addToViewPanelCommand = new AddToViewPanelCommand(ClientRefObjectList)
            {
                Available = m_viewState.AddToPanelOnDoubleClick && NodeState == NodeState.Connected
            };
        }

        public AddToViewPanelCommand AddToViewPanelCommand
        {
            get { return m_addToViewPanelCommand; }
        }

        public GrantDoorAccessCommand GrantDoorAccessCommand
        {
            get { return m_grantAccessControlCommand;}
        }

        public ViewDoorLinkedDevicesCommand ViewDoorLinkedDevicesCommand
        {
            // Builds a new command on each read, and every instance shares this node's single
            // CameraInPanelHelper.
            get { return new ViewDoorLinkedDevicesCommand(m_accessControlGid, m_cameraInPanelHelper, GuiManager.Instance.SystemCatalog); }
        }
        /// <summary>
        /// Replaces the base expand/collapse toggle, so double-clicking a door runs the
        /// add-to-panel command instead.
        /// </summary>
        protected override void OnMouseDoubleClick_()
        {
            AddToViewPanelCommand?.Execute(null);
        }

        #region data

        private GrantDoorAccessCommand m_grantAccessControlCommand;
        private AddToViewPanelCommand m_addToViewPanelCommand;
        private AccessControlGid m_accessControlGid;
        private CameraInPanelHelper m_cameraInPanelHelper;

        #endregion
    }


    /// <summary>
    /// Base for nodes bound to one access control entity; subclasses decide which reported entities
    /// become children and which node type each one becomes.
    /// </summary>
    public abstract class AccessControlEntityTreeNode : TreeNode
    {
        /// <summary>
        /// Order matters here. The status must be stored before AttachCb_, which subscribes only
        /// when a status was found, and Gid must be set before InitializeEntityStatus derives the
        /// root id from it. InitializeEntityStatus is virtual, so a subclass override runs here,
        /// before the subclass constructor body.
        /// </summary>
        protected AccessControlEntityTreeNode(IViewState viewState, AccessControlGid accessControlId, INodeTreeFactory nodeFactory)
            : base(viewState, accessControlId, nodeFactory)
        {
            Gid = accessControlId;
            AccessControlEntityStatus = GuiManager.Instance.SystemCatalog.GetAccessControlEntityStatus(accessControlId);
            m_accessControlRootStatus = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatus(accessControlId.ToAccessControlRootGid);

            AttachCb_();
            InitializeEntityStatus();
        }

        /// <summary>
        /// Detaches first, while the status and its ids can still key the unsubscriptions, and only
        /// then drops the status reference.
        /// </summary>
        public override void Dispose()
        {
            DetachCb_();
            m_accessControlEntityStatus = null;

            base.Dispose();
        }

        public IAccessControlEntityStatus AccessControlEntityStatus
        {
            get { return m_accessControlEntityStatus; }
            private set
            {
                base.SetValue_(ref m_accessControlEntityStatus, value, () => AccessControlEntityStatus);
            }
        }

        public override ClientRefObject ClientRefObject
        {
            // Builds a new ClientRefObject on every read from the current status id, so it follows
            // status replacements pushed by change events.
            get { return new ClientRefObject(m_accessControlEntityStatus.Id); }
        }

        /// <summary>
        /// Refreshes name and state, then passes every entity already known under this node's root
        /// to the list-change handler as additions with no removals. Existing children are
        /// therefore created the same way as ones reported later.
        /// </summary>
        protected virtual void InitializeEntityStatus()
        {
            var curPanelGid = Gid as AccessControlGid;

            UpdateAccessControlEntityStatus_();
            OnAccessControlEntityStatusListChanged_(GuiManager.Instance.SystemCatalog.GetAccessControlEntityStatuses(curPanelGid.ToAccessControlRootGid),
                new List<AccessControlGid>());
        }

        protected override void OnMouseDoubleClick_()
        {
            IsExpanded = !IsExpanded;
        }

        /// <summary>
        /// Matches when the base test matches or when Name contains the search text, ignoring case;
        /// String.Format turns a null Name into an empty string.
        /// </summary>
        protected override bool StringMatch_(string searchStr)
        {
            if (base.StringMatch_(searchStr))
                return true;

            if (String.Format("{0}", Name).IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;

            return false;
        }

        #region Private method
        /// <summary>
        /// Subscribes to the root's status changes and entity list changes under the root id, and
        /// to this entity's own status changes. If no status was found at construction, nothing is
        /// subscribed.
        /// </summary>
        void AttachCb_()
        {
            if (m_accessControlEntityStatus != null)
            {
                GuiManager.Instance.SystemCatalog.AccessControlRootStatusChanged[m_accessControlEntityStatus.Id.ToAccessControlRootGid] += OnAccessControlRootStatusChanged_;
                GuiManager.Instance.SystemCatalog.AccessControlEntityStatusChanged[m_accessControlEntityStatus.Id] += OnAccessControlEntityStatusChanged_;
                GuiManager.Instance.SystemCatalog.AccessControlEntityStatusListChanged[m_accessControlEntityStatus.Id.ToAccessControlRootGid] += OnAccessControlEntityStatusListChanged_;
            }
        }

        /// <summary>
        /// Mirrors AttachCb_ handler for handler, keyed by the ids of the status held at this
        /// point.
        /// </summary>
        void DetachCb_()
        {
            if (m_accessControlEntityStatus != null)
            {
                GuiManager.Instance.SystemCatalog.AccessControlRootStatusChanged[m_accessControlEntityStatus.Id.ToAccessControlRootGid] -= OnAccessControlRootStatusChanged_;
                GuiManager.Instance.SystemCatalog.AccessControlEntityStatusChanged[m_accessControlEntityStatus.Id] -= OnAccessControlEntityStatusChanged_;
                GuiManager.Instance.SystemCatalog.AccessControlEntityStatusListChanged[m_accessControlEntityStatus.Id.ToAccessControlRootGid] -= OnAccessControlEntityStatusListChanged_;
            }
        }

        /// <summary>
        /// Stores the pushed root status, then recomputes everything from both statuses.
        /// </summary>
        private void OnAccessControlRootStatusChanged_(IAccessControlRootStatus newAccessControlRootStatus)
        {
            m_accessControlRootStatus = newAccessControlRootStatus;
            UpdateAccessControlEntityStatus_();
        }

        /// <summary>
        /// Stores the pushed entity status, then recomputes name, state and visibility.
        /// </summary>
        private void OnAccessControlEntityStatusChanged_(IAccessControlEntityStatus newAccessControlEntityStatus)
        {
            m_accessControlEntityStatus = newAccessControlEntityStatus;
            UpdateAccessControlEntityStatus_();
        }

        /// <summary>
        /// The name falls back to the fixed default when there is no entity status. If decorations
        /// are hidden, the state is forced to Connected; otherwise the root's IsConnected decides,
        /// and with no root status NodeState is left unchanged. Visibility is then asked of the
        /// view state with both statuses, either of which may be null.
        /// </summary>
        private void UpdateAccessControlEntityStatus_()
        {
            DisplayName = (m_accessControlEntityStatus != null) ? m_accessControlEntityStatus.Name : mr_defaultDiplayName;

            if (!m_viewState.ShowStatusDecorations)
            {
                //If this shouldnt show the decorations should always show connected.
                NodeState = NodeState.Connected;
            }
            else if (m_accessControlRootStatus != null)
            {
                if (!m_accessControlRootStatus.IsConnected)
                {
                    NodeState = NodeState.Disconnected;
                }
                else
                {
                    NodeState = NodeState.Connected;
                }
            }

            IsVisible = m_viewState.ShouldShowAccessControlObject(m_accessControlRootStatus,
                m_accessControlEntityStatus);
        }

        /// <summary>
        /// Additions go through the subclass filter and factory one node at a time. Removals only
        /// affect current children whose Gid is an AccessControlGid listed as removed, and ToList
        /// copies the matches so RemoveNode_ does not change Children while they are being
        /// enumerated.
        /// </summary>
        private void OnAccessControlEntityStatusListChanged_(IEnumerable<IAccessControlEntityStatus> addedEntities, IEnumerable<AccessControlGid> removedEntities)
        {
            foreach (var curModel in GetEntitiesToAdd_(addedEntities))
            {
                var curNode = CreateTreeNodeChild_(curModel);
                AddNode_(curNode);
            }

            foreach (var curGid in Children.Select(child => ((TreeNode)child).Gid).OfType<AccessControlGid>().Intersect(removedEntities).ToList())
            {
                RemoveNode_(curGid);
            }
        }

        /// <summary>
        /// The default adds nothing, so a subclass that does not override this never gets children.
        /// </summary>
        protected virtual IEnumerable<IAccessControlEntityStatus> GetEntitiesToAdd_(IEnumerable<IAccessControlEntityStatus> entities)
        {
            return new List<IAccessControlEntityStatus>();
        }

        /// <summary>
        /// Fallback for entity types a subclass does not map to a dedicated node.
        /// </summary>
        protected virtual TreeNode CreateTreeNodeChild_(IAccessControlEntityStatus entityInfo)
        {
            // Default is to return a single TreeNode.
            return new TreeNode(m_viewState, entityInfo.Id, NodeFactory);
        }

        #endregion

        #region data

        private IAccessControlEntityStatus m_accessControlEntityStatus;
        /// <summary>
        /// Shown as the name while there is no entity status.
        /// </summary>
        private static readonly string mr_defaultDiplayName = "AccessControlDoor";
        private IAccessControlRootStatus m_accessControlRootStatus;

        #endregion

    }


}
