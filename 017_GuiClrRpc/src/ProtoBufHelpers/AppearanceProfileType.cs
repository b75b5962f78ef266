/*
 * Appearance profile kinds numbered explicitly, with zero for the unknown kind.
 */
namespace GuiClr.Rpc.ProtoBufHelpers
{
    public enum AppearanceProfileType
    {
        APPEARANCE_PROFILE_TYPE_UNKNOWN = 0,
        APPEARANCE_PROFILE_TYPE_SEARCH = 1,
        APPEARANCE_PROFILE_TYPE_BIOMETRIC_FACE = 2,
    };
}
