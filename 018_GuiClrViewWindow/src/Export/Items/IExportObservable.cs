/*
 * Subject that registers export observers and notifies them when an export's checked state, clip,
 * devices, format or time change.
 */
namespace GuiClr.ViewWindow.Export.Items
{
    public interface IExportObservable
    {
        void Attach(IExportObserver observer);
        void Detach(IExportObserver observer);
        void NotifyExportCheckedChanged();
        void NotifyExportClipChanged();
        void NotifyExportDevicesUpdated();
        void NotifyExportFormatChanged();
        void NotifyExportTimeUpdated();
    }
}
