/*
 * Subject side of clip observation: attach, detach, and signal device or time-range changes.
 */
namespace GuiClr.App.Clips
{
    public interface IClipObservable
    {
        void Attach(IClipObserver observer);

        void Detach(IClipObserver observer);

        void NotifyDeviceChange();

        void NotifyTimeRangeChange();
    }
}
