/// <summary>
/// Plumbing for the privilege bits of a native session (CmnSys.Users.Privileges) that
/// PermissionsManager tests: the session's privileges start with the group privilege bit set.
/// </summary>
internal unsafe partial class NativeModule
{
    internal static Eagle.wl* GetPrivilegeBits(CmnSys.Users.Privileges* privileges) => (Eagle.wl*)privileges;

    internal static bool TestPrivilege(Eagle.wl* bits, CmnSys.Users.VmsPrivilegesOffsets_t offset) => Module1.bkou(bits, offset);
}
