/*
 * Defines three login modes: deprecated, normal and none.
 */
namespace GuiClr.App
{
    public enum LoginMode
    {
        deprecated,
        normal,
        none
    }
}
