/*
 * Reports only the error outcome of a cluster management request.
 */
using EagleClr;

namespace GuiClr.App
{
    public delegate void ClusterMgmtRequestHandler(Error error);
}
