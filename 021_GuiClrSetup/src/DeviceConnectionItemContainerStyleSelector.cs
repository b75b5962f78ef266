/*
 * Chooses the list row style for device connection items, with one style for server proxies and
 * another for device proxies. It fetches the named style through the container's FindResource
 * method, found by reflection, and falls back to the base selector for anything else.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
    internal class DeviceConnectionItemContainerStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject container)
        {
            MethodInfo findResource = container.GetType().GetMethod("FindResource");

            if (findResource != null)
            {
                // Types are compared exactly, so subclasses of these proxies do not match. If the
                // resource found is not a Style, the as cast yields null.
                if (item.GetType() == typeof(DeviceConnectionServerProxy))
                {
                    return findResource.Invoke(container, new Object[] { "DeviceConnectionServerListViewItemStyle" }) as Style;
                }

                if (item.GetType() == typeof(DeviceConnectionProxy))
                {
                    return findResource.Invoke(container, new Object[] { "DeviceConnectionDeviceListViewItemStyle" }) as Style;
                }
            }

            return base.SelectStyle(item, container);
        }
    }
}
