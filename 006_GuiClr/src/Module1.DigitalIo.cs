// The digital I/O page's caps test (DigitalIoMgmtSetupPage's DigitalOutputItem): whether the device's
// caps (the word CapsNativeHolder holds) include a capability, one bit each by the capability's index,
// as the other caps sets test theirs (023 NativeCapSets.cs SetupEnum).

internal unsafe partial class Module1
{
    internal static bool antp(Eagle.NativeWordM* caps, Dev.SetupDigitalIoCap_t cap)
    {
        return (*(uint*)caps & (1u << (int)cap)) != 0;
    }
}

namespace Dev
{
    /// <summary>
    /// The digital output capabilities a device's caps name (in the native caps namespace Dev, beside
    /// 023's SetupStorageCap_t), one bit each by index: the bits of the
    /// current generation's flags for the same caps (023 GuiClr.App.SetupDigitalIoCaps OutputActivate
    /// 1 &lt;&lt; 17, OutputPulse 1 &lt;&lt; 18).
    /// </summary>
    public enum SetupDigitalIoCap_t
    {
        k_eManualActivation = 17,
        k_eManualPulse = 18
    }
}
