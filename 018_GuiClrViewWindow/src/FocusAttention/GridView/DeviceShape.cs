/*
 * Diagram shape whose default look comes from a style keyed to DeviceShape itself, not to the base
 * shape.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    public class DeviceShape : RadDiagramShape
    {
        static DeviceShape()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DeviceShape), new FrameworkPropertyMetadata(typeof(DeviceShape)));
        }
    }
}
