/*
 * Declares the read-only description of one device root: identity and hardware details, network
 * endpoint, connection priority and failover level, setup capabilities, time zone and encryption
 * mode. It extends IConnectionInfoObject, so a root can be passed wherever that type is accepted.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
  public interface IRootInfo : IConnectionInfoObject
  {
    DeviceGid Id { get; }

    string Name { get; }

    string Description { get; }

    string Location { get; }

    string Manufacturer { get; }

    string Model { get; }

    string SerialNumber { get; }

    string Version { get; }

    FirmwareVersionsInfo FirmwareVersionsInfo { get; }

    RootType RootType { get; }

    FormFactor FormFactor { get; }

    DeviceMfg DeviceMfg { get; }

    /// <summary>
    /// The endpoint is offered both as one EndPoint and as separate address and port values.
    /// </summary>
    EndPoint Endpoint { get; }

    string EndpointAddress { get; }

    int EndpointPort { get; }

    string PhysicalAddress { get; }

    /// <summary>
    /// Each bool getter here carries U1 return marshalling, so it crosses into native code as a
    /// one-byte value instead of the default four-byte Win32 BOOL.
    /// </summary>
    bool IsUpgrading { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsActive { [return: MarshalAs( UnmanagedType.U1 )] get; }

    bool IsConnectable { [return: MarshalAs( UnmanagedType.U1 )] get; }

    int ConnectionPriority { get; }

    int FailoverLevel { get; }

    DeviceApiType ApiType { get; }

    ISetupInfo SetupInfo { get; }

    TimeZoneInfo TimeZone { get; }

    String UserName { get; }

    DeviceGid SavedReplacementDeviceId { get; }

    DeviceGid EndpointReferenceDeviceId { get; }

    bool ReliableTransport { [return: MarshalAs( UnmanagedType.U1 )] get; }

    AdvancedConnectionSettings_t AdvancedConnectionSettings { get; }

    LocationInfo_t RootLocationInfo { get; }

    DeviceEncryptionMode EncryptionMode { get; }
  }
}
