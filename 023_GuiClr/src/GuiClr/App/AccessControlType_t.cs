/*
 * Access control system kinds. Unknown is 0, so default(AccessControlType_t) reads as Unknown.
 */
namespace GuiClr.App
{
    public enum AccessControlType_t
    {
        Unknown = 0,
        GalrarelAcm = 1
    }
}
