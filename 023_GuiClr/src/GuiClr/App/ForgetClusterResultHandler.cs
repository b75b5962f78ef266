/*
 * Internal callback that receives the native result of forgetting a cluster.
 */
using CmnSys.Nodes;

namespace GuiClr.App {
    internal unsafe delegate void ForgetClusterResultHandler(ForgetClusterResult_t* result);
}
