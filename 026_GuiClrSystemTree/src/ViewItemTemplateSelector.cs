/*
 * Picks a data template for each tree item from the node's type and checkbox flag. It finds the
 * template by resource key, calling the container's FindResource method through reflection. It
 * returns null for items that are not TreeNodes and for containers that have no public
 * FindResource method.
 */
using System.Windows;
using System.Windows.Controls;
using System.Reflection;

using GuiClr.SystemTree.GeoReferencedTree;

namespace GuiClr.SystemTree
{
    public class ViewItemTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The method is looked up by name, so this works with any container type that has a
            // public FindResource.
            var method = container.GetType().GetMethod("FindResource");
            if (method != null)
            {
                TreeNode tnode = item as TreeNode;
                if (tnode != null) 
                {
                    // Order matters. An editable site group node gets the editable template even
                    // if it shows a checkbox. A node showing a checkbox gets the checkbox template
                    // before the draggable or geo checks.
                    if (tnode is EditableSiteGroupTreeNode)
                    {
                        return method.Invoke(container, k_editableTemplate) as DataTemplate;
                    }
                    else if (tnode.ShowCheckbox)
                    {
                        return method.Invoke(container, k_checkboxTemplate) as DataTemplate;
                    }
                    else if (tnode is DraggableTreeNode)
                    {
                        return method.Invoke(container, k_draggableTemplate) as DataTemplate;
                    }
                    else if(tnode is GeoDeviceTreeNode)
                        return method.Invoke(container, k_geoNodeTemplate) as DataTemplate;
                    else
                    {
                        return method.Invoke(container, k_normalTemplate) as DataTemplate;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Each key is wrapped in an argument array once and reused by every Invoke call.
        /// </summary>
        private static readonly object[] k_editableTemplate = new object[] { "TreeNodeContentTemplateEditable" };
        private static readonly object[] k_checkboxTemplate = new object[] { "TreeNodeContentTemplateCheckBox" };
        private static readonly object[] k_draggableTemplate = new object[] { "DraggableTreeNodeContentTemplate" };
        private static readonly object[] k_normalTemplate = new object[] { "TreeNodeContentTemplate" };
        private static readonly object[] k_geoNodeTemplate = new object[] { "GeoTreeNodeContentTemplate" };
    }
}
