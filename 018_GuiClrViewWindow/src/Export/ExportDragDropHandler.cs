using GuiClr.App.Export;
using GuiClr.App.Enums;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;
using GuiClr.Containers;

using System.Windows.Controls;

namespace GuiClr.ViewWindow.Export
{
    /// <summary>
    /// Decides whether export tree items can be dragged and dropped, and sets the drop action that
    /// follows.
    /// </summary>
    public class ExportDragDropHandler
    {

        public void InitializeHandler(DragInitializeEventArgs dragInitializeEventArgs)
        {
            // We can use a custom criteria here to determine if the drag should initialize or not,
            // e.g. base it on the DataContext of the hit Control but note that we are in disconnected
            // space, any live object data wont be valid anymore and has probably changed. Just storing
            // an index or unique id is sufficient if so.
            TreeViewDragDropOptions dragTree = DragDropPayloadManager.GetDataFromObject(dragInitializeEventArgs.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            // A drag is cancelled when its export has already started, or when it begins inside a
            // TextBox so text editing keeps working.
            if (dragTree != null)
            {
                IExport exportSource = dragTree.DragSourceItem.DataContext as IExport;

                if (exportSource != null && (exportSource.Status != ExportItemStatus.NotStarted || dragInitializeEventArgs.OriginalSource is TextBox))
                {
                    dragInitializeEventArgs.Data = null;
                    dragInitializeEventArgs.DragVisual = null;
                }
            }
        }

        public void Exports_PreviewDragOver(TreeViewDragDropOptions dragTreeItemOptions, IExport destinyData, IPreviewItem exportSource)
        {
            // Targets that refuse drops show no drag visual and allow no action.
            if (!destinyData.AllowDrop)
            {
                dragTreeItemOptions.DropAction = DropAction.None;
                dragTreeItemOptions.DragVisual = null;
                return;
            }

            //  Are we dropping on a drag and drop container?
            var container = destinyData as IDragDropContainer;
            if (container != null)
            {
                //  and can that conatainer accept this kind object?
                if (!container.CanDrop(exportSource))
                {
                    dragTreeItemOptions.DropAction = DropAction.None;
                    dragTreeItemOptions.DragVisual = null;
                    return;
                }
            }
        }

        /// <summary>
        /// An abort wins over success; an item that was not added without an abort cancels the
        /// source action.
        /// </summary>
        public void ExportDrop(IDragDropContainer container, IPreviewItem exportSource, TreeViewDragDropOptions dragTreeItemOptions)
        {
            bool needsAbort;
            var added = container.TryAddFromDragAndDrop(exportSource, out needsAbort);

            SetDragTreeItemDropAction_(needsAbort, added, dragTreeItemOptions);
        }
        public void ExportDrop(IDragDropContainerIndexed container, IPreviewItem exportSource, TreeViewDragDropOptions dragTreeItemOptions, int index)
        {
            bool needsAbort;
            var added = container.TryAddFromDragAndDropAtIndex(exportSource, out needsAbort, index);

            SetDragTreeItemDropAction_(needsAbort, added, dragTreeItemOptions);
        }

        private void SetDragTreeItemDropAction_(bool shouldAbort, bool wasAdded, TreeViewDragDropOptions dragTreeItemOptions)
        {
            if (shouldAbort)
            {
                dragTreeItemOptions.DropAction = DropAction.None;
            }
            else if (wasAdded)
            {
                // Move tells the drag source that the item left its old place.
                dragTreeItemOptions.DropAction = DropAction.Move;
            }
            else
            {
                dragTreeItemOptions.DropAction = DropAction.SourceActionCanceled;
            }
        }
    }
}
