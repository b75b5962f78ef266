/*
 * Compression levels used as export quality, from High down to None.
 */
namespace GuiClr.ViewWindow.Export.Enums
{
    public enum Compression
    {
        High,
        Medium,
        Low,
        None
    }
}
