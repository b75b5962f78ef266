/*
 * FIPS mode options numbered 1 to 3. No option is named 0.
 */
namespace GuiClr.App
{
    public enum FipsModeOption
    {
        Off = 1,
        Preferred,
        Enforced,
    }
}
