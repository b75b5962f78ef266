/*
 * Shows one saved view as a tree node. It reads the view from the system catalog and subscribes to
 * three sources: catalog changes for this view id, shared-view collaboration changes and the
 * client setting for showing logical ids. Each of these re-derives the display name, node type,
 * connection state or logical-id suffix. Views created by sharing are shown as monitors, and their
 * state follows the collaborators' login sessions. Other views keep the saved-view type. The edit
 * and delete commands are rebuilt on every get, with availability taken from the permissions
 * manager. Dispose removes the handlers before disposing the base node.
 */
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.SavedViews;

namespace GuiClr.SystemTree
{
    /// <summary>
    /// This class represents a Saved View in TreeNode[] collection within SystemTreeViewModel.
    /// </summary>
    public class SavedViewTreeNode : TreeNode
    {
        /// <summary>
        /// OnDisplayLogicalIdChanged_ leaves LogicalIdSuffix empty when the view's logical id
        /// equals this value.
        /// </summary>
        private const uint InvalidLogicalId = 4294967294u;

        private SavedViewGid m_id;
        private ISavedViewInfo m_savedView;

        public SavedViewTreeNode(IViewState viewState, SavedViewGid id, INodeTreeFactory nodeFactory)
            : base(viewState, id, nodeFactory)
        {
            m_id = id;
            // The result may be null. Every later read of m_savedView checks for null first: the
            // name becomes empty, commands keep their default availability and IsVisible keeps the
            // base value.
            m_savedView = GuiManager.Instance.SystemCatalog.GetSavedView(m_id);
            GuiManager.Instance.SystemCatalog.SavedViewChanged[m_id] += OnSavedViewChanged_;
            NodeType = NodeType.SavedView;
            // This is only the starting state. For views created by sharing, Update_ at the end of
            // the constructor replaces it through UpdateVirtualMatrixNodeState_.
            NodeState = NodeState.Connected;
            if (m_savedView != null)
            {
                // Monitor views follow the monitor flag of the view state's entity filter, and all
                // other saved views follow the view flag.
                if (m_savedView.IsMonitor)
                {
                    IsVisible = m_viewState.EntitiesToShow.HasFlag(EntityTypes.monitor);
                }
                else
                {
                    IsVisible = m_viewState.EntitiesToShow.HasFlag(EntityTypes.view);
                }
            }
            GuiManager.Instance.SharedViewCollaborators.CollaborationChanged += SharedViewCollaboratorsChanged_;
            GuiManager.Instance.ClientSettingsManager.DisplayLogicalIdChanged += OnDisplayLogicalIdChanged_;

            // Update_ runs after all subscriptions, so the first name, type, state and suffix come
            // from the same code that later change events use.
            Update_();
        }

        public override void Dispose()
        {
            // If the manager, its catalog or its collaborators object is already gone, the method
            // returns here, before any handler is removed and before base.Dispose.
            if (GuiManager.Instance == null || GuiManager.Instance.SystemCatalog == null ||
                GuiManager.Instance.SharedViewCollaborators == null)
            {
                return;
            }

            if (m_id != null)
            {
                GuiManager.Instance.SystemCatalog.SavedViewChanged[m_id] -= OnSavedViewChanged_;
            }
            GuiManager.Instance.SharedViewCollaborators.CollaborationChanged -= SharedViewCollaboratorsChanged_;
            GuiManager.Instance.ClientSettingsManager.DisplayLogicalIdChanged -= OnDisplayLogicalIdChanged_;

            base.Dispose();
        }

        private void OnSavedViewChanged_(ISavedViewInfo savedView)
        {
            m_savedView = savedView;
            Update_();
        }

        public SavedViewGid SavedViewId
        {
            get { return m_id; }
        }

        public AddViewToNewTabCommand AddViewToNewTabCommand
        {
            get
            {
                // A new command bound to this view's id is built on each access, so it never holds
                // a stale view.
                return new AddViewToNewTabCommand(m_id);
            }
        }

        public EditSavedViewCommand EditSavedViewCommand
        {
            get
            {
                // Availability is set only for the System and Sharing creators. For any other
                // creator, or when the view is unknown, the command keeps its own default.
                EditSavedViewCommand cmd = new EditSavedViewCommand(m_id);
                if (m_savedView != null)
                switch (m_savedView.Creator)
                {
                    case Creator.System:
                        cmd.Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageSavedViews, m_id);
                        break;
                    case Creator.Sharing:
                        cmd.Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageVirtualMatrixViews, m_id);
                        break;
                }
                return cmd;
            }
        }

        public DeleteSavedViewCommand DeleteSavedViewCommand
        {
            get
            {
                DeleteSavedViewCommand cmd = new DeleteSavedViewCommand(m_id);
                if (m_savedView != null)
                switch (m_savedView.Creator)
                {
                    case Creator.System:
                        cmd.Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageSavedViews, m_id);
                        break;
                    case Creator.Sharing:
                        // A shared view needs the virtual-matrix privilege and must also not be
                        // Connected, so it cannot be deleted while a matrix client is using it.
                        cmd.Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ManageVirtualMatrixViews, m_id) &&
                                        NodeState != NodeState.Connected;
                        break;
                }
                return cmd;
            }
        }

        public override ClientRefObject ClientRefObject
        {
            get { return new ClientRefObject(SavedViewId); }
        }

        protected override bool StringMatch_(string searchStr)
        {
            // Beyond the base match, a node also matches when the decimal text of its logical id
            // contains the search string. For example, logical id 1205 matches "20".
            if (base.StringMatch_(searchStr))
            {
                return true;
            }

            return m_savedView != null &&
                   m_savedView.LogicalId.ToString().IndexOf(searchStr, System.StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #region Update State of Node.

        private void Update_()
        {
            // The display name is recomputed from the current m_savedView. An unknown view gets an
            // empty name.
            DisplayName = m_savedView == null ? "" : m_savedView.Name;
            if (m_savedView != null && m_savedView.Creator == Creator.Sharing)
            {
                // NodeType set here later decides which state routine
                // SharedViewCollaboratorsChanged_ uses for this node.
                NodeType = NodeType.Monitor;
                UpdateVirtualMatrixNodeState_(GuiManager.Instance.SharedViewCollaborators.GetCollaborators(m_id.ToSharedViewSessionGid));
            }
            else
            {
                NodeType = NodeType.SavedView;
            }

            // The suffix depends on both the setting and the view's logical id, so it is refreshed
            // here as well as when the setting changes.
            OnDisplayLogicalIdChanged_();
        }

        private void SharedViewCollaboratorsChanged_(SharedViewSessionGid sessionGid,
            IEnumerable<LoginSessionGid> loginSessions)
        {
            // Collaboration events for other shared sessions are ignored. Both ids are compared as
            // Gid values.
            if ((Gid)m_id.ToSharedViewSessionGid != (Gid)sessionGid)
            {
                return;
            }

            switch (NodeType)
            {
                case NodeType.SavedView:
                    UpdateNodeState_(loginSessions);
                    break;
                case NodeType.Monitor:
                    UpdateVirtualMatrixNodeState_(loginSessions);
                    break;
            }
        }

        private void OnDisplayLogicalIdChanged_()
        {
            var isDisplayLogicalId = GuiManager.Instance.ClientSettingsManager.DisplayLogicalId;

            // The suffix is the logical id only when the setting is on, the view is known and its
            // id is not InvalidLogicalId; in every other case it is empty.
            LogicalIdSuffix =isDisplayLogicalId && m_savedView != null && m_savedView.LogicalId != InvalidLogicalId
                ? m_savedView.LogicalId.ToString()
                : string.Empty;
        }

        private void UpdateNodeState_(IEnumerable<LoginSessionGid> loginSessions)
        {
            // The node counts as Connected when the catalog reports a matrix client among the
            // given sessions; otherwise it is Disconnected.
            if (GuiManager.Instance.SystemCatalog.IsClientTypeInSessionIds(loginSessions, ClientType.MatrixClient))
            {
                NodeState = NodeState.Connected;
            }
            else
            {
                NodeState = NodeState.Disconnected;
            }
        }

        /// <summary>
        /// Updates the node state of the Virtual Matrix Monitors.
        /// </summary>
        private void UpdateVirtualMatrixNodeState_(IEnumerable<LoginSessionGid> loginSessions)
        {
            // The sessions are materialized once, so the emptiness check and UpdateNodeState_ do
            // not enumerate the source twice. Null input stays null.
            List<LoginSessionGid> vmmlSessionIdList = loginSessions == null ? null : loginSessions.ToList();
            if (vmmlSessionIdList == null)
            {
                // Most likely this monitor is not being shared with anyone.
                NodeState = NodeState.Disconnected;
            }
            else if (!vmmlSessionIdList.Any())
            {
                // The current monitor has no sessions, meaning it is not being shared.
                NodeState = NodeState.Disconnected;
            }
            else if (!GuiManager.Instance.PermissionsManager.CanAccessLoginSessions)
            {
                // Without access to the login session list, the monitor is
                // trivially considered to be connected.
                NodeState = NodeState.Connected;
            }
            else
            {
                // With access to login sessions, the state follows whether a matrix client is
                // among them, just as it does for plain saved views.
                UpdateNodeState_(vmmlSessionIdList);
            }
        }

        protected override void OnMouseDoubleClick_()
        {
            // Double-click opens the view in a new tab only when the view state enables adding to
            // a panel on double-click.
            if (m_viewState.AddToPanelOnDoubleClick)
            {
                AddViewToNewTabCommand.Execute(null);
            }
        }

        #endregion // Update State of Node
    }
}
