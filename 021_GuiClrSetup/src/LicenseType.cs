/*
 * Kinds of license operation: upgrade or reactivation.
 */
namespace GuiClr.Setup
{
    public enum LicenseType
    {
        Upgrade,
        Reactivation
    }
}
