/*
 * Gives ClusterMgmtServer and DeviceConnectionProxy rows the child cell template, found through
 * the container's FindResource method by reflection. All other items use the base selector.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    internal class TreeListViewCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {

            MethodInfo findResource = container.GetType().GetMethod("FindResource");

            if (findResource != null)
            {
                // The type match is exact, so other items, such as ClusterMgmtCluster, get the
                // base template.
                if (item.GetType() == typeof(ClusterMgmtServer) || item.GetType() == typeof(DeviceConnectionProxy))
                {
                        return findResource.Invoke(container, new Object[] { "ChildTreeListViewCellTemplate" }) as DataTemplate;
                }
            }

            return base.SelectTemplate(item, container);
        }
    }
}
