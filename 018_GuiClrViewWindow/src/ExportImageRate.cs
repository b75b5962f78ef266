/*
 * Lists the rates at which images can be exported.
 */
namespace GuiClr.ViewWindow {
    public enum ExportImageRate {
        Full,

        Half,

        Quarter,

        Eighth,

        Periodic
    }
}
