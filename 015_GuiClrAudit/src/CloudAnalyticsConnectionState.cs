/*
 * Connection states for cloud analytics, with Unknown as the zero default.
 */
namespace GuiClr.Audit
{
    public enum CloudAnalyticsConnectionState
    {
        Unknown = 0,
        Disabled = 1,
        Active = 2,
        Ready = 3,
        Unreachable = 4,
        Initializing = 5,
    }
}
