/*
 * Status enums for the site health display, covering access-control roots, analytics, clusters,
 * devices, hardware and servers, plus a device filter choice with NoFilter as zero.
 */
namespace GuiClr.Audit
{
    public enum SiteHealthAccessControlRootStatus
    {
        Online = 0,
        Offline = 1,
        Error = 2,
        Unknown = 3,
    }

    /// <summary>
    /// Numbering differs from AnalyticsServiceState: here Warning takes 3 and IncompatibleVersion
    /// is 4, there 5, so a cast between the two enums lands on a different member.
    /// </summary>
    public enum SiteHealthAnalyticsStatus
    {
        Unknown = 0,
        Online = 1,
        Offline = 2,
        Warning = 3,
        IncompatibleVersion = 4,
        IncorrectGpuMode = 5,
        IncorrectInstall = 6,
        Initializing = 7,
    }

    public enum SiteHealthClusterStatus
    {
        Unknown = 0,
        Healthy = 1,
        Warning = 2,
        Error = 3,
        CommunicationIssue = 4,
    }

    public enum SiteHealthDeviceStatus
    {
        Online = 0,
        Removed = 1,
        CommunicationError = 2,
        Failed = 3,
        FirmwareUpgradeRequied = 4,
        Unknown = 5,
    }

    public enum SiteHealthDeviceStatusFilter
    {
        NoFilter = 0,
        DeviceError = 1,
        DeviceRemoved = 2,
        UpdateRequired = 3,
    }

    public enum SiteHealthHardwareStatus
    {
        healthy = 0,
        unknown = 1,
        warn = 2,
        error = 3,
    }

    public enum SiteHealthServerStatus
    {
        Online = 0,
        Warning = 1,
        Offline = 2,
    }
}
