/*
 * Chooses the container style for cluster management rows by exact item type. It finds the
 * container's FindResource method by reflection, fetches the named style through it, and otherwise
 * defers to the base selector.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    internal class ClusterMgmtItemContainerStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // If the container has no such method, or the item is some other type, the base result
            // is returned. The item must not be null, since GetType is called on it.
            MethodInfo findResource = container.GetType().GetMethod("FindResource");

            if (findResource != null)
            {
                if (item.GetType() == typeof(ClusterMgmtCluster))
                {
                    return findResource.Invoke(container, new Object[] { "ClusterMgmtClusterTreeListViewItemStyle" }) as Style;
                }

                if (item.GetType() == typeof(ClusterMgmtServer))
                {
                    return findResource.Invoke(container, new Object[] { "ClusterMgmtServerTreeListViewItemStyle" }) as Style;
                }
            }

            return base.SelectStyle(item, container);
        }
    }
}
