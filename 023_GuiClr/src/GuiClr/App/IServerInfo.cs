/*
 * Declares the read-only view of one server: identity, authentication and discovery flags, join,
 * upgrade and recovery states, many capability sets for storage, analytics, access control and
 * archives, firmware and platform versions, installers, help files and cluster limits. Like
 * IRootInfo it extends IConnectionInfoObject, and every bool getter is U1-marshalled for native
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Eagle;
using EagleClr;
using EagleCs;

namespace GuiClr.App
{
  public interface IServerInfo : IConnectionInfoObject
  {
    ServerGid Id { get; }
    string Name { get; }

    bool IsAuthenticated { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsAutoDiscovered { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsExternal { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsEdgeSolutionCamera { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool NoDeviceConnection { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsStorageless { [return: MarshalAs( UnmanagedType.U1 )] get; }

    ServerInfoStorageCaps StorageCaps { get; }

    ExternalNotificationCaps ExternalNotificationCaps { get; }

    AccessControlCaps AccessControlCaps { get; }

    AccessControlDoorFilterCaps AccessControlDoorFilterCaps { get; }

    ServerInfoRuleCaps RuleCaps { get; }

    SetupAnalyticCaps AnalyticCaps { get; }

    /// <summary>
    /// Search and live matching each report their own AppearanceDataTypeFlags value, so the two can
    /// differ for one server.
    /// </summary>
    AppearanceDataTypeFlags SearchDataFlags { get; }

    AppearanceDataTypeFlags LiveMatchingDataFlags { get; }

    ArchiveCaps ArchiveCaps { get; }

    MetadataRetentionCaps MetadataRetentionCaps { get; }

    DeviceCommandCaps DeviceCommandCaps { get; }

    FaceWatchListCaps FaceWatchListCaps { get; }

    FaceWatchListMatchingQualityCaps FaceWatchListMatchingQualityCaps { get; }

    ExternalAnalyticsCaps ExternalAnalyticsCaps { get; }

    /// <summary>
    /// Same dictionary shape as ISetupInfo.AnalyticRuleDescriptions, keyed by string.
    /// </summary>
    Dictionary<string, SetupAnalyticRuleDescription> AnalyticRuleDescriptions { get; }

    Dictionary< uint, EagleCs.Version > DeviceFirmwareVersions { get; }

    IEnumerable<IAppEndpoint> SecureEndpoints { get; }

    /// <summary>
    /// Separate from PlatformVersion, which is paired with PlatformId further down.
    /// </summary>
    EagleCs.Version Version { get; }

    bool IsBackupEnabled { [return: MarshalAs( UnmanagedType.U1 )] get; }

    ServerCompat Compat { get; }

    /// <summary>
    /// Joining, upgrading, recovering and handling a join are independent flags, so this contract
    /// lets more than one be true at once.
    /// </summary>
    bool IsJoining { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsUpgrading { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsRecovering { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsHandlingJoin { [return: MarshalAs( UnmanagedType.U1 )] get; }

    IEnumerable<ApiInfo> DeviceApis { get; }

    IEnumerable< HelpFileInfo > HelpFileInfos { get; }

    IEnumerable<InstallerInfo> InstallerInfos { get; }

    ServerCaps Caps { get; }

    InstallerType InstallerType { get; }

    string PlatformId { get; }

    EagleCs.Version PlatformVersion { get; }

    int ClusterMaxSize { get; }

    OsType_t OsType { get; }

    Hardware.GpuArchitecture_t GpuType { get; }

    int ClusterMaxDeviceCount { get; }

    bool IsRalvibexServerClass { [return: MarshalAs( UnmanagedType.U1 )] get; }
  }

}
