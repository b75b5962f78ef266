// Stand-in for Telerik UI for WPF's docking (not served): the split containers, pane groups and panes
// that 018's focus-attention view lays out. Panes keep their state flags; nothing floats or docks here.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState
    {
        DockedLeft,
        DockedTop,
        DockedRight,
        DockedBottom,
        FloatingDockable,
        FloatingOnly,
    }

    public class StateChangeEventArgs : RadRoutedEventArgs
    {
    }
}

namespace Telerik.Windows.Controls
{
    public class RadDocking : ItemsControl
    {
        public object DocumentHost { get; set; }

        public event EventHandler<RadRoutedEventArgs> PaneStateChange;
        public event EventHandler<StateChangeEventArgs> PreviewClose;
    }

    public class RadSplitContainer : ItemsControl
    {
        public DockState InitialPosition { get; set; }
    }

    public class RadPaneGroup : RadTabControl
    {
    }

    public class RadPane : RadTabItem
    {
        public bool CanUserClose { get; set; } = true;
        public bool IsHidden { get; set; }
        public bool IsActive { get; set; }
        public bool IsFloating { get; set; }
        public bool IsInDocumentHost { get; set; }
        public Visibility PaneHeaderVisibility { get; set; }
        public Brush HeaderForeground { get; set; }
    }
}
