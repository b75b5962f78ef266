/*
 * Declares a motion-region change callback and a disposable analytics manager whose teach and
 * reset operations each act on one device.
 */
namespace GuiClr.App
{
    public interface IAnalyticMotionDetection
    {
        void MotionRegionsChanged();
    }

    public interface IAnalyticsManager : System.IDisposable
    {
        void TeachApply(DeviceGid device);
        void TeachRestore(DeviceGid device);
        void SelfLearningReset(DeviceGid device);
        void UnusualMotionLearningReset(DeviceGid device);
        void UnusualActivityLearningReset(DeviceGid device);
    }
}
