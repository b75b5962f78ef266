/*
 * Shows one access-control subpanel in the system tree, whose children are only the input statuses
 * that belong to it, each wrapped in an input tree node.
 */
using GuiClr.App;
using System.Linq;
using System.Collections.Generic;

namespace GuiClr.SystemTree
{
    internal class AccessControlSubpanelTreeNode : AccessControlEntityTreeNode
    {
        public AccessControlSubpanelTreeNode(IViewState viewState, AccessControlGid accessControlId,
            INodeTreeFactory nodeFactory)
            : base(viewState, accessControlId, nodeFactory)
        {
            NodeType = NodeType.AccessControlSubpanel;

            // With no hierarchical checkbox behaviour there is nothing for a checkbox on this node
            // to drive, so it is hidden.
            if (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None)
            {
                ShowCheckbox = false;
            }
        }

        protected override IEnumerable<IAccessControlEntityStatus> GetEntitiesToAdd_(IEnumerable<IAccessControlEntityStatus> entities)
        {
            // An entity qualifies only if it is an input status and its SubPanelId, cast to Gid,
            // equals this node's Gid; doors, other entity kinds and inputs of other subpanels are
            // dropped.
            return entities.OfType<AccessControlEntityStatusInput>().Where(entity => (Gid)entity.SubPanelId == this.Gid);
        }

        protected override TreeNode CreateTreeNodeChild_(IAccessControlEntityStatus entityInfo)
        {
            // Each child shares this node's view state and node factory.
            return new AccessControlInputTreeNode(m_viewState, entityInfo.Id, NodeFactory);
        }
    }
}
