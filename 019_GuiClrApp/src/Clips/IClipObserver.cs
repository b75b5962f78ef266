/*
 * Receives attach, detach, device and time-range notices from a clip subject.
 */
namespace GuiClr.App.Clips
{
    public interface IClipObserver
    {
        void AttachToClip();

        void ClipDeviceUpdate();

        void ClipTimeRangeUpdate();

        void DetachFromClip();
    }
}
