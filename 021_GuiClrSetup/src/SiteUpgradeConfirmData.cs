using System.Collections.Generic;
using EagleClr;
using EagleCs;

namespace GuiClr.Setup
{
    /// <summary>
    /// Holds the values shown when confirming a site upgrade. Most members are plain settable
    /// properties with no checks, so the code that fills this object decides whether the flags
    /// agree with the lists and map; for example, nothing here ties NoServersAffected to
    /// ServersAffected being empty, or DeviceFirmwareVersionsAvailable to the map having entries.
    /// </summary>
    class SiteUpgradeConfirmData
    {
        /// <summary>
        /// The version data for the setup installer file.
        /// </summary>
        public Version Version { get; set; }

        /// <summary>
        /// Whether the setup installer file is an installer type file or a patch type file.
        /// </summary>
        public InstallerType InstallerType { get; set; }

        /// <summary>
        /// The supported platforms for installation as a decimal number in a string, e.g. 64 bit, 32 bit etc.
        /// </summary>
        public List<string> SupportedPlatformList { get; set; }

        /// <summary>
        /// Whether there are no servers affected given the current setup selections.
        /// </summary>
        public bool NoServersAffected { get; set; }

        /// <summary>
        /// Whether information for platform is available.
        /// </summary>
        public bool PlatformInfoAvailable { get; set; }

        /// <summary>
        /// The list of servers affected by the upgrade given the current set of upgrade servers that were selected
        /// along with the criteria mandated by security components (which need upgrading along with the Access
        /// Control component if the set of Access Control servers is chosen for upgrade.
        /// </summary>
        public List<ServerInfoData> ServersAffected { get; set; }

        /// <summary>
        /// The data for the setup installer itself.
        /// </summary>
        public InstallerInfoData InstallerInfo { get; set; }

        /// <summary>
        /// Whether there is an Access Control version available or not.
        /// </summary>
        public bool RalvibexVersionAvailable { get; set; }

        /// <summary>
        /// Whether camera device firmware versions are available or not.
        /// </summary>
        public bool DeviceFirmwareVersionsAvailable { get; set; }

        /// <summary>
        /// Whether the server installer is available or not.
        /// </summary>
        public bool ServerInstallerAvailable { get; set; }

        /// <summary>
        /// Mapping of device type to firmware version.
        /// </summary>
        public IReadOnlyDictionary<uint, Version> DeviceFirmwareVersions { get; set; }

        /// <summary>
        /// Whether the installer contains camera firmware that would need the device to be backwards compatible
        /// with the device firmware (e.g. camera firmware supports device firmware versions 5.4 - 9.8 and the 
        /// device firmware is at 4.8)
        /// </summary>
        public bool RequireBackwardsCompatCameraFirmware { get; set; }

        /// <summary>
        /// Whether there is a current upgrade or a pending upgrade that will prevent the user from upgrading
        /// because the camera firmware requires backwards compatibility.
        /// </summary>
        public bool ShowBackwardsCompatCameraFirmwareWarning { get; set; }

        /// <summary>
        /// Whether this is a component install or not.
        /// </summary>
        public bool IsComponentInstall { get { return InstallerInfo.ComponentData != null; } }

        /// <summary>
        /// The section header.
        /// </summary>
        public string SiteUpgradeConfirmHeader
        {
            // The header is worked out on every read and not stored, so it follows any later
            // change to DeviceFirmwareVersions or InstallerInfo. Reading it also reads
            // IsComponentInstall, which needs InstallerInfo to be set whenever the device firmware
            // map is empty.
            get
            {
                // The camera firmware header wins over the component header: when
                // DeviceFirmwareVersions has entries it is chosen even if
                // InstallerInfo.ComponentData is set. DeviceFirmwareVersions must be assigned
                // before this is read, since a null map throws here rather than falling through to
                // the other headers; an empty map falls through.
                if (DeviceFirmwareVersions.Count > 0)
                    return (string)Localization.GetString("SiteUpgradeConfirmViewGroupInstallerInfoForCamera");
                else if (IsComponentInstall)
                    return (string)Localization.GetString("SiteUpgradeConfirmViewGroupInstallerInfoForComponent");
                else
                    return (string)Localization.GetString("SiteUpgradeConfirmViewGroupInstallerInfo");
            }
        }
    }

    /// <summary>
    /// Describes the installer file as text ready for display. Sizes, versions and platforms are
    /// kept as strings, so they are shown as given and are not compared or parsed here.
    /// </summary>
    class InstallerInfoData
    {
        /// <summary>
        /// The file name.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// The file size.
        /// </summary>
        public string FileSize { get; set; }

        /// <summary>
        /// The access control version contained in the installer file.
        /// </summary>
        public string RalvibexVersion { get; set; }

        /// <summary>
        /// The platform version contained in the installer file.
        /// </summary>
        public string PlatformVersion { get; set; }

        /// <summary>
        /// The supported platform for the installer or patch file.
        /// </summary>
        public string SupportedPlatforms { get; set; }

        /// <summary>
        /// The component data contained in the installer.
        /// </summary>
        public ComponentInfo ComponentData { get; set; }

        /// <summary>
        /// The consolidated device type and firmware version for the associated camera device pack.
        /// </summary>
        public string DeviceFirmwareVersions { get; set; }
    }

    /// <summary>
    /// Set on InstallerInfoData only when the installer carries a component; whether it is null is
    /// what IsComponentInstall reports.
    /// </summary>
    class ComponentInfo
    {
        /// <summary>
        /// The component name.
        /// </summary>
        public string ComponentName { get; set; }

        /// <summary>
        /// The component id.
        /// </summary>
        public string ComponentId { get; set; }

        /// <summary>
        /// The component version (human readable).
        /// </summary>
        public string ReadableComponentVersion { get; set; }
    }

    /// <summary>
    /// Pairs a server with its upgrade outcome. CanUpgrade here and CanUpgrade on ServerInfoData
    /// are separate properties, so they can disagree unless the code filling them keeps them in
    /// step. Status holds display text, while InternalStatus holds the enum value.
    /// </summary>
    public class ServerUpgradeInfo
    {
        /// <summary>
        /// The server info.
        /// </summary>
        public ServerInfoData ServerInfo { get; set; }

        /// <summary>
        /// Whether the server can be upgraded or not.
        /// </summary>
        public bool CanUpgrade { get; set; }

        /// <summary>
        /// The status (i.e. whether there are any issues preventing the server to be upgraded or not).
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// The internal status.
        /// </summary>
        public ServerUpgradeStatus InternalStatus { get; set; }

        /// <summary>
        /// The site upgrade.
        /// </summary>
        public SiteUpgrade SiteUpgradeRef { get; set; }
    }

    /// <summary>
    /// Per-server details shown in the affected list. Version and platform values are strings for
    /// display. The warning flags and WarningText are set independently, so ShowWarningIcon can be
    /// true while WarningText is empty.
    /// </summary>
    public class ServerInfoData
    {
        /// <summary>
        /// The globally unique id of the server.
        /// </summary>
        public App.ServerGid Gid { get; set; }

        /// <summary>
        /// The name of the server.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The access control version.
        /// </summary>
        public string RalvibexVersion { get; set; }

        /// <summary>
        /// The platform version.
        /// </summary>
        public string PlatformVersion { get; set; }

        /// <summary>
        /// The platform associated with the server.
        /// </summary>
        public string Platform { get; set; }

        /// <summary>
        /// Whether we are supporting the OS version that the server resides in.
        /// </summary>
        public bool IsOsSupported { get; set; }

        /// <summary>
        /// Whether the server can be upgraded or not.
        /// </summary>
        public bool CanUpgrade { get; set; }

        /// <summary>
        /// Whether the gpu type is correct.
        /// </summary>
        public bool GpuTypeCorrect { get; set; }

        /// <summary>
        /// Whether we have analytic devices that need a specific or a specific group of GPU cards to work with.
        /// </summary>
        public bool HasAnalyticsGpuTypeError { get; set; }

        /// <summary>
        /// Whether the warning icon should be shown to draw attention to the warning or not.
        /// </summary>
        public bool ShowWarningIcon { get; set; }

        /// <summary>
        /// Warning text.
        /// </summary>
        public string WarningText { get; set; }
    }
}
