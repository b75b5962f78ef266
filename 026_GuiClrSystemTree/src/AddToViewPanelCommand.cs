using EagleCs;
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree
{
    public class AddToViewPanelCommand : Command
    {
        public AddToViewPanelCommand(TreeNode treeNode)
        {
            m_treeNode = treeNode;

            if (m_treeNode != null)
            {
                // Servers and site groups get the "stream all devices" wording. Any other node, or
                // a null node, gets the plain "add to view panel" text.
                if (m_treeNode.NodeType == NodeType.Server || m_treeNode.NodeType == NodeType.SiteGroup)
                {
                    Text = Localization.GetString("SystemExplorerStreamAllDevices");
                }
                else
                {
                    Text = Localization.GetString("SystemExplorerAddToViewPanel");   
                }
            }
            else
            {
                Text = Localization.GetString("SystemExplorerAddToViewPanel");
            }

            Image = null;
        }
        
        protected override void Execute_()
        {
            // This assumes an active window exists. Only a missing focused panel is handled.
            IViewWindow viewWindow = GuiManager.Instance.ActiveWindow;

            IViewPanel viewPanel = viewWindow.FocusedViewPanel;
            if (viewPanel == null)
            {
                // When nothing is focused, a new panel is created and focused. If creation fails,
                // the command does nothing.
                viewPanel = GuiManager.Instance.CreateViewPanel();
                if (viewPanel == null)
                {
                    return;
                }
                viewWindow.AddPanelWithFocus(viewPanel);
            }

            var options = new AddPanelOptions();
            // Objects already in the panel are not added again.
            options.AddDuplicates = false;

            if (m_treeNode != null)
            {
                viewPanel.AddChildren(m_treeNode.ClientRefObjectList, options);
            }
        }

        private TreeNode m_treeNode;
    }
}
