/*
 * Internal callback that takes error and action ints plus a pointer to a native handler in the
 * global namespace.
 */
namespace GuiClr.App
{
    internal unsafe delegate void ClusterMgmtCbHandler(int error, int action, global::ClusterMgmtNativeHandler* managedHandler);
}
