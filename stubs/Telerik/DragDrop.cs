// Stand-in for Telerik UI for WPF's drag and drop (not served): the routed drag events that 018's export
// view handles, the payload look-up and the tree view's drag options. Handlers are real routed-event
// handlers; no drag is started here.
using System;
using System.Windows;
using Telerik.Windows.Controls.TreeView;

namespace Telerik.Windows.DragDrop
{
    public class DragEventArgs : RoutedEventArgs
    {
        public object Data { get; set; }
    }

    public class DragInitializeEventArgs : RoutedEventArgs
    {
        public object Data { get; set; }
        public object DragVisual { get; set; }
        public Point DragVisualOffset { get; set; }
        public Point RelativeStartPoint { get; set; }
        public DragDropEffects AllowedEffects { get; set; }
    }

    public delegate void DragEventHandler(object sender, DragEventArgs e);

    public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

    public static class DragDropManager
    {
        public static readonly RoutedEvent PreviewDragOverEvent = EventManager.RegisterRoutedEvent(
            "PreviewDragOver", RoutingStrategy.Tunnel, typeof(DragEventHandler), typeof(DragDropManager));
        public static readonly RoutedEvent PreviewDropEvent = EventManager.RegisterRoutedEvent(
            "PreviewDrop", RoutingStrategy.Tunnel, typeof(DragEventHandler), typeof(DragDropManager));
        public static readonly RoutedEvent DragInitializeEvent = EventManager.RegisterRoutedEvent(
            "DragInitialize", RoutingStrategy.Bubble, typeof(DragInitializeEventHandler), typeof(DragDropManager));

        public static void AddPreviewDragOverHandler(DependencyObject element, DragEventHandler handler) =>
            ((UIElement)element).AddHandler(PreviewDragOverEvent, handler);

        public static void RemovePreviewDragOverHandler(DependencyObject element, DragEventHandler handler) =>
            ((UIElement)element).RemoveHandler(PreviewDragOverEvent, handler);

        public static void AddPreviewDropHandler(DependencyObject element, DragEventHandler handler) =>
            ((UIElement)element).AddHandler(PreviewDropEvent, handler);

        public static void RemovePreviewDropHandler(DependencyObject element, DragEventHandler handler) =>
            ((UIElement)element).RemoveHandler(PreviewDropEvent, handler);

        public static void AddDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler, bool handledEventsToo = false) =>
            ((UIElement)element).AddHandler(DragInitializeEvent, handler, handledEventsToo);

        public static void RemoveDragInitializeHandler(DependencyObject element, DragInitializeEventHandler handler) =>
            ((UIElement)element).RemoveHandler(DragInitializeEvent, handler);
    }

    /// <summary>Reads one format out of a drag payload.</summary>
    public static class DragDropPayloadManager
    {
        public static object GetDataFromObject(object draggedData, string format) =>
            draggedData is IDataObject dataObject && dataObject.GetDataPresent(format) ? dataObject.GetData(format) : null;
    }
}

namespace Telerik.Windows.Controls.TreeView
{
    public enum DropAction
    {
        None,
        Move,
        Copy,
        SourceActionCanceled,
    }

    /// <summary>What a tree view drag carries: the dragged item, the drop action and the drag visual.</summary>
    public class TreeViewDragDropOptions
    {
        public static readonly string Key = "TreeViewDragDropOptions";

        public FrameworkElement DragSourceItem { get; set; }
        public DropAction DropAction { get; set; }
        public object DragVisual { get; set; }
    }
}
