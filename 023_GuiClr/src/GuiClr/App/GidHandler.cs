/*
 * Callback invoked with a single Gid.
 */
namespace GuiClr.App
{
    public delegate void GidHandler(Gid id);
}
