/*
 * Adds either a tree node's client objects or a given object set to the focused view panel of the
 * active window, creating and focusing a new panel when none has focus. The constructors set the
 * label: server and site-group nodes get the stream-all-devices text, and all other cases get the
 * add-to-view-panel text.
 */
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

        /// <summary>
        /// For nodes that hand their objects and, for servers and site groups, their own text.
        /// </summary>
        public AddToViewPanelCommand(ClientRefObjects refObjects, string commandText = null) : this((TreeNode)null)
        {
            // Chaining with a null node sets the default add-to-view-panel text first, so
            // commandText replaces it only when it is non-null.
            m_refObjects = refObjects;
            if (commandText != null)
            {
                Text = commandText;
            }
        }
        
        protected override void Execute_()
        {
            IViewWindow viewWindow = GuiManager.Instance.ActiveWindow;

            IViewPanel viewPanel = viewWindow.FocusedViewPanel;
            if (viewPanel == null)
            {
                viewPanel = GuiManager.Instance.CreateViewPanel();
                // If no panel can be created, the command ends without adding anything.
                if (viewPanel == null)
                {
                    return;
                }
                viewWindow.AddPanelWithFocus(viewPanel);
            }

            var options = new AddPanelOptions();
            // Asks the panel not to add duplicate objects.
            options.AddDuplicates = false;

            // The tree node takes precedence over the object set. When both are null, a new panel
            // may still be created, but nothing is added to it.
            if (m_treeNode != null)
            {
                viewPanel.AddChildren(m_treeNode.ClientRefObjectList, options);
            }
            else if (m_refObjects != null)
            {
                viewPanel.AddChildren(m_refObjects, options);
            }
        }

        private TreeNode m_treeNode;
        private ClientRefObjects m_refObjects;
    }
}
