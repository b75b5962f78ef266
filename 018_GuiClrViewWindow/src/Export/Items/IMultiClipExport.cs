/*
 * Export holding an observable clip list, with commands to add clips or remove the export, plus
 * drag-and-drop checks and insertion.
 */
using GuiClr.App.Clips;
using GuiClr.App.Export;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace GuiClr.ViewWindow.Export.Items
{
    public interface IMultiClipExport : IExport
    {
        ICommand AddClipCommand { get; }
        ObservableCollection<IExportClip> Clips { get; }
        ICommand RemoveExportCommand { get; }
        bool CanDrop(object draggedItem);
        /// <summary>
        /// Both drop methods report separately, through shouldAbortDragAndDrop, whether the drag
        /// should stop, apart from their success result; the second inserts at index.
        /// </summary>
        bool TryAddFromDragAndDrop(object item, out bool shouldAbortDragAndDrop);
        bool TryAddFromDragAndDropAtIndex(object item, out bool shouldAbortDragAndDrop, int index);
    }
}
