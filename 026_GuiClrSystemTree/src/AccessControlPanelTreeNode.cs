/*
 * Represents an access control panel as an expandable node that cannot be dragged. Its children
 * are the doors and subpanels whose PanelId equals this panel's id. The shared entity base handles
 * status tracking and list changes. This class supplies the filter that picks children and maps
 * each entity type to a door or subpanel node.
 */
using System.Collections.Generic;
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.SystemTree
{
    public class AccessControlPanelTreeNode : AccessControlEntityTreeNode
    {
       
        public AccessControlPanelTreeNode(IViewState viewState, AccessControlGid accessControlId, INodeTreeFactory nodeFactory) 
            : base(viewState, accessControlId, nodeFactory)
        {
            NodeType = NodeType.AccessControlPanel;

            // A panel shows a checkbox only when a hierarchical checkbox behaviour is set.
            if (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None)
            {
                ShowCheckbox = false;
            }

            base.InitializeEntityStatus();
        }

        public override bool IsDraggable
        {
            get
            {
                return false;
            }
        }

        protected override void InitializeEntityStatus()
        {
            base.InitializeEntityStatus();
        }

        /// <summary>
        /// Each entity is tested as a door first and then as a subpanel. It is kept only when its
        /// PanelId equals this node's Gid, so entities belonging to other panels under the same
        /// root are skipped.
        /// </summary>
        protected override IEnumerable<IAccessControlEntityStatus> GetEntitiesToAdd_(IEnumerable<IAccessControlEntityStatus> entities)
        {
            var addedEntities = new List<IAccessControlEntityStatus>();

            // We need to get all AccessControlDoors and AccessControlSubPanels belonging to this panel.
            foreach (var curPanel in entities)
            {
                var curStatusDoor = curPanel as IAccessControlEntityStatusDoor;
                var curStatusSubPanel = curPanel as IAccessControlEntityStatusSubPanel;
                
                if (curStatusDoor != null && curStatusDoor.PanelId == Gid)
                {
                    addedEntities.Add(curStatusDoor);
                }
                else if (curStatusSubPanel != null && curStatusSubPanel.PanelId == Gid)
                {
                    addedEntities.Add(curStatusSubPanel);
                }
            }

            return addedEntities;
        }


        /// <summary>
        /// Door and subPanel types get dedicated nodes; any other type falls back to the base plain
        /// TreeNode.
        /// </summary>
        protected override TreeNode CreateTreeNodeChild_(IAccessControlEntityStatus entityInfo)
        {
            if (entityInfo.EntityType == AccessControlEntityStatusType.door)
            {
                return new AccessControlDoorTreeNode(m_viewState, entityInfo.Id, NodeFactory);
            }
            else if (entityInfo.EntityType == AccessControlEntityStatusType.subPanel)
            {
                return new AccessControlSubpanelTreeNode(m_viewState, entityInfo.Id, NodeFactory);
            }

            return base.CreateTreeNodeChild_(entityInfo);
        }

        protected override void OnMouseDoubleClick_()
        {
            IsExpanded = !IsExpanded;
        }

        /// <summary>
        /// Always returns early, because IsDraggable is fixed to false.
        /// </summary>
        protected override void StartDrag_(object mouseEventArgs)
        {
            if (!IsDraggable)
            {
                return;
            }

            base.StartDrag_(mouseEventArgs);
        }
    }
}
