/*
 * Callback invoked with a single cluster id.
 */
namespace GuiClr.App
{
    public delegate void ClusterIdHandler(ClusterGid id);
}
