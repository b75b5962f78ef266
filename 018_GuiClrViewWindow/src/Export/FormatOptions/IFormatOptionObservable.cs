/*
 * Registers and removes format option observers, and notifies them of snapshot mode and InputRoi
 * updates.
 */
namespace GuiClr.ViewWindow.Export.FormatOptions
{
    public interface IFormatOptionObservable
    {
        void Attach(IFormatOptionObserver observer);
        void Detach(IFormatOptionObserver observer);
        void NotifySnapshotModeUpdated();
        void NotifyInputRoiUpdated();
    }
}
