/*
 * Wraps a Telerik diagram: clears it, exposes its items, and loads its drawing into an export's
 * parameters.
 */
using GuiClr.App.Export;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.Controls;

namespace GuiClr.ViewWindow.Export
{
    public interface IRadDiagramProxy
    {
        void Clear();

        DiagramItemCollection Items { get; }

        void LoadDrawingIntoExportParams(IExport export);
    }
}
