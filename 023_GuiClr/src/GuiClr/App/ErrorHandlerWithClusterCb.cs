/*
 * Internal callback that takes an int error code and the cluster it concerns.
 */
namespace GuiClr.App {
    internal delegate void
    ErrorHandlerWithClusterCb(int error, ClusterGid cluster)
    ;
}
