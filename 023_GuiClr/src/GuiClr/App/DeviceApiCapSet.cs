// A device API's capability set, as DeviceTypeConverter.cs and 006's FindDeviceForm read and
// write it: a bit set in the native block, a capability set by its index.

internal unsafe partial class Module1
{
    internal static void ResetDeviceApiCaps(Eagle.DeviceApiCapsNative* caps) => *(uint*)caps = 0;
    internal static void SetDeviceApiCap(Eagle.DeviceApiCapsNative* caps, Dev.DeviceApiCap_t cap) => *(uint*)caps |= 1u << (int)cap;
    internal static void CopyDeviceApiCaps(Eagle.DeviceApiCapsNative* target, Eagle.DeviceApiCapsNative* source) => *(uint*)target = *(uint*)source;
    internal static bool IsDeviceApiCapSet(Eagle.DeviceApiCapsNative* caps, Dev.DeviceApiCap_t cap) => (*(uint*)caps & (1u << (int)cap)) != 0;
}

namespace Dev
{
    /// <summary>A device API's capabilities, one bit each by index.</summary>
    public enum DeviceApiCap_t
    {
        DA_CAP_LoginCredentials,
        DA_CAP_DisablePort,
        DA_CAP_DisableIpRange,
        DA_CAP_UseUri,
        DA_CAP_AllowsFailover,
        DA_CAP_AllowsReauthentication,
        DA_CAP_AllowsChangeLoginCredentials,
        DA_CAP_AllowsChangeConnectionSecurity,
        DA_CAP_AllowsChangeNetworkType,
        DEVICE_API_CAP_HTTP,
        DEVICE_API_CAP_RTSP,
        DEVICE_API_CAP_FIND_TYPE,
        DEVICE_API_CAP_FIND_UPNP_BY_DEFAULT
    }
}
