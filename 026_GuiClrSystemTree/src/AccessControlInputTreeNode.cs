/*
 * Creates the tree node for an access control input. It sets the node type and hides the checkbox
 * when single-object checking is on, hierarchical checkbox behaviour is off and checkboxes are not
 * shown. Status tracking and everything else come from the shared entity node.
 */
using EagleCs;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Alerts;

namespace GuiClr.SystemTree
{
    internal class AccessControlInputTreeNode : AccessControlEntityTreeNode
    {
        public AccessControlInputTreeNode(IViewState viewState, AccessControlGid accessControlId, INodeTreeFactory nodeFactory)
            : base(viewState, accessControlId, nodeFactory)
        {
            NodeType = NodeType.AccessControlInput;

            if ((m_viewState.SingleObjectCheckMode != SingleObjectCheckModes.None) &&
                (m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None) &&
                (m_viewState.ShowCheckBoxes == false))
            {
                ShowCheckbox = false;
            }
        }
    }
}
