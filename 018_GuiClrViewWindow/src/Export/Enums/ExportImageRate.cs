/*
 * Export image rate choices, from Full through Eighth, or Periodic.
 */
namespace GuiClr.ViewWindow.Export.Enums
{
    public enum ExportImageRate
    {
        Full,
        Half,
        Quarter,
        Eighth,
        Periodic
    }
}
