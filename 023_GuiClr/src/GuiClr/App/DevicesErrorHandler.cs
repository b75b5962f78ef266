/*
 * Parameterless callback for a devices error. It carries no details.
 */
namespace GuiClr.App
{
    public delegate void DevicesErrorHandler();
}
