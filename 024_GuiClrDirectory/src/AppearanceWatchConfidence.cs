/*
 * Orders match confidence levels, from Unknown at 0 (lowest) to High at 4.
 */
namespace GuiClr.Directory
{
    public enum AppearanceWatchConfidence
    {
        Unknown = 0,
        VeryLow = 1,
        Low = 2,
        Medium = 3,
        High = 4,
    }
}
