// Plumbing for the native capability and flag sets that the catalog's converters (ServerInfo.cs,
// Global.cs) clear, set and read: each set is a bit set at the start of its block, a flag set by
// its flag's index and a caps set by the caps' own bits.

namespace GuiClr.App
{
    internal static unsafe class AxEnum
    {
        private static void Clear_(void* set) => *(ulong*)set = 0;
        private static void Set_(void* set, uint bits) => *(uint*)set |= bits;
        private static uint Get_(void* set) => *(uint*)set;

        internal static void Cpp_Clear_AxAC_t(void* set) => Clear_(set);
        internal static void Cpp_AxAC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxAC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxFWLMQ_t(void* set) => Clear_(set);
        internal static void Cpp_AxFWLMQ_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxFWLMQ_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxFWLC_t(void* set) => Clear_(set);
        internal static void Cpp_AxFWLC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxFWLC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxDOC_t(void* set) => Clear_(set);
        internal static void Cpp_AxDOC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxDOC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxMRC_t(void* set) => Clear_(set);
        internal static void Cpp_AxMRC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxMRC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxAPC_t(void* set) => Clear_(set);
        internal static void Cpp_AxAPC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxAPC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxADFC_t(void* set) => Clear_(set);
        internal static void Cpp_AxADFC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxADFC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxADC_t(void* set) => Clear_(set);
        internal static void Cpp_AxADC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxADC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxEDC_t(void* set) => Clear_(set);
        internal static void Cpp_AxEDC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxEDC_TGet(void* set) => Get_(set);
        internal static void Cpp_Clear_AxPFMC_t(void* set) => Clear_(set);
        internal static void Cpp_AxPFMC_t_Set(void* set, uint bits) => Set_(set, bits);
        internal static uint Cpp_AxPFMC_TGet(void* set) => Get_(set);
    }

    internal static unsafe class DeviceEnum
    {
        internal static void Cpp_CC_t_Set(void* set, uint bits) => *(uint*)set |= bits;
        internal static uint Cpp_CC_TGet(void* set) => *(uint*)set;
    }

    /// <summary>AlarmInfo.Create's test of a native alarm record: a record is there or not.</summary>
    internal static unsafe class AlarmEnum
    {
        internal static bool Cpp_IsValid(NativeLayouts.OpaqueBlock16_089* alarm) => alarm != null;
    }

    internal static unsafe class SetupEnum
    {
        internal static void Cpp_Clear_DC_t(void* set) => *(ulong*)set = 0;
        internal static void Cpp_DC_t_Set(void* set, Dev.SetupStorageCap_t cap) => *(ulong*)set |= 1ul << (int)cap;
        internal static bool Cpp_DC_tIsset(void* set, Dev.SetupStorageCap_t cap) => (*(ulong*)set & (1ul << (int)cap)) != 0;
    }
}

/// <summary>
/// The connection error flag set of ConnectionStateConverter (Global.cs): clear, set, test.
/// </summary>
internal unsafe partial class Module1
{
    internal static void blnt(Eagle.aqz* set) => *(ulong*)set = 0;
    internal static void bmio(Eagle.aqz* set, Net.ConnectionErrorFlag_t flag) => *(ulong*)set |= 1ul << (int)flag;
    internal static bool bmip(Eagle.aqz* set, Net.ConnectionErrorFlag_t flag) => (*(ulong*)set & (1ul << (int)flag)) != 0;

    /// <summary>
    /// Whether a detection subclass is one of the unknown kinds (EnumExtensions'
    /// IsDetectionSubclassUnknownType): unknown, unknown human or unknown vehicle.
    /// </summary>
    internal static bool bkar(Media.DetectionSubclass_t subclass)
    {
        return subclass == Media.DetectionSubclass_t.DetectionSubclass_Unknown
            || subclass == Media.DetectionSubclass_t.DetectionSubclass_HumanUnknown
            || subclass == Media.DetectionSubclass_t.DetectionSubclass_VehicleUnknown;
    }

}

namespace Dev
{
    /// <summary>The storage formats a device's storage caps name, one bit each by index.</summary>
    public enum SetupStorageCap_t
    {
        JPEG2K,
        MJPEG,
        MPEG4,
        H264,
        H265
    }
}

namespace Net
{
    /// <summary>A connection's error flags, one bit each by index in the native flag set.</summary>
    public enum ConnectionErrorFlag_t
    {
        NotPresent,
        TimedOut,
        Incompatible,
        Network,
        Failed,
        License,
        ResourceInUse,
        AuthFailed,
        WrongEndpoint,
        TooManyFailures,
        FactoryDefault,
        CertValidationFailed,
        UnsecureConnection,
        LegacyCameraCustomCertUnsupported
    }
}
