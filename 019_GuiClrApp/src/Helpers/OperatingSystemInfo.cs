/*
 * Turns an OsType into the localized text shown for the server's operating system. Each supported
 * member has its own resource key, built from the prefix ServerStatusAuditPanelOperatingSystemType
 * followed by the member's name. Error and every value without a case share the Unknown key.
 */
using EagleClr;
using GuiClr.App.Enums;

namespace GuiClr.App.Helpers
{
    public static class OperatingSystemInfo
    {
        public static string OperatingSystemEnumToPresentString(OsType os)
        {
            switch (os)
            {
                // Each key here must exist in the localization resources. A new OsType member
                // added without its own case here is displayed as Unknown.
                case OsType.Linux:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeLinux");
                case OsType.Windows_10:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_10");
                case OsType.Windows_Server_2019:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_Server_2019");
                case OsType.Windows_8_point_1:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_8_point_1");
                case OsType.Windows_Server_2012_R2:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_Server_2012_R2");
                case OsType.Windows_8:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_8");
                case OsType.Windows_Server_2012:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_Server_2012");
                case OsType.Windows_7:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_7");
                case OsType.Windows_Server_2008_R2:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_Server_2008_R2");
                case OsType.Before_Win_7:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeBefore_Win_7");
                case OsType.Windows_Server_Unknown:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_Server_Unknown");
                case OsType.Windows_Server_2016:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_Server_2016");
                case OsType.Windows_Server_2022:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeWindows_Server_2022");
                // Error falls through to default, so both error values and unrecognized values,
                // such as an out-of-range cast, read as Unknown.
                case OsType.Error:
                default:
                    return Localization.GetString("ServerStatusAuditPanelOperatingSystemTypeUnknown");
            }
        }
    }
}
