/*
 * FIPS modes; Unknown is the first member and so the default value.
 */
namespace GuiClr.Setup
{
    public enum FipsMode
    {
        Unknown,
        NonFips,
        PreferFips,
        EnforceFips
    }
}
