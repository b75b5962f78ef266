// Stand-in for the native client engine's week-defaults model behind 006
// GuiClr.Client.SetupWindows.DeviceWeekTemplates (the engine is a host program that is not rebuilt
// here; see README). The engine listed the selected server's devices, one grid row each, with the
// template each uses on each day; this stand-in reads no server, so it lists no devices.
namespace std
{
    /// <summary>The native week-defaults model DeviceWeekTemplates reads its row count from (opaque).</summary>
    public struct mi
    {
    }
}

internal unsafe partial class Module1
{
    /// <summary>
    /// The week-defaults model's row count (DeviceWeekTemplates.DoLayout_: the grid height is the
    /// row count times the row height plus the header): no devices, so no rows.
    /// </summary>
    internal static uint alhg(std.mi* model)
    {
        return 0;
    }
}
