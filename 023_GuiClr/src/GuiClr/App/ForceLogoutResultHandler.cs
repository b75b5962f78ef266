/*
 * Reports the login result of a force logout request for a cluster.
 */
using EagleClr;

namespace GuiClr.App
{
    public delegate void ForceLogoutResultHandler(ClusterGid id, LoginResult result);
}
