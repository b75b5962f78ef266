/*
 * Configures a quick export from an origin tab with a time range, a device and an entry point, and
 * creates it.
 */
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.ViewWindow.Export.QuickExport
{
    public interface IQuickExportViewModel
    {
        void AttachTab(ITabPanel originTab, EagleCs.TimeRange timeRange);
        void SetDevice(DeviceGid deviceGid);
        void SetEntryPoint(ExportEntryPoint entryPoint);
        void CreateExport();
    }
}
