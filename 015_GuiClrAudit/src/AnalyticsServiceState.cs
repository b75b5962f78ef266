/*
 * Analytics service states; Unknown is 0, so a default-initialized value reads as Unknown rather
 * than as a real state.
 */
namespace GuiClr.Audit
{
    public enum AnalyticsServiceState
    {
        Unknown = 0,
        Disabled = 1,
        Online = 2,
        Offline = 3,
        QueueFull = 4,
        IncompatibleVersion = 5,
        IncorrectGpuMode = 6,
        IncorrectInstall = 7,
        Initializing = 8,
    }
}
