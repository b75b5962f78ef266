/*
 * Callback invoked with one cluster's information.
 */
namespace GuiClr.App
{
    public delegate void ClusterInfoHandler(ClusterInfo pClusterInfo);
}
