/*
 * Receives export notifications for checked state, clip time, status, devices, format and clip
 * changes; the status and format calls pass the export, and errors can be refreshed on demand.
 */
using GuiClr.App.Export;

namespace GuiClr.ViewWindow.Export.Items
{
    public interface IExportObserver
    {
        void AttachToExport();
        void ExportCheckedChanged();
        void ExportClipTimeUpdated();
        void ExportStatusChanged(IExport export);
        void ExportClipDevicesUpdated();
        void ExportClipFormatChanged(IExport export);
        void ExportClipChanged();
        void DetachFromExport();
        void RefreshExportErrors();
    }
}
