// Plumbing the older setup pages call on their native capability sets: a caps set is a bit set at
// the start of its block, one bit per capability by the capability's index.

internal unsafe partial class Module1
{
    /// <summary>
    /// Whether the network caps a device reported include the capability (NetworkSetupPage's
    /// HasCap_).
    /// </summary>
    internal static bool Has(Eagle.NativeWordR* caps, Dev.SetupNetworkCap_t cap)
    {
        return (*(uint*)caps & (1u << (int)cap)) != 0;
    }
}

namespace Dev
{
    /// <summary>
    /// The network setup capabilities a device reports, one bit each by index: the same set, in
    /// the same order, as the current client's GuiClr.App.SetupNetworkCaps flags.
    /// </summary>
    public enum SetupNetworkCap_t
    {
        AutoIpConfig,
        ManualIpConfig,
        ZeroConf,
        Http,
        Https,
        Rtsp,
        Multicast,
        EncryptionMode
    }
}
