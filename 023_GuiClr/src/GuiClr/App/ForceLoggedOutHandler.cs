/*
 * Reports a forced logout with the cluster id and the logged-out user's name.
 */
namespace GuiClr.App
{
    public delegate void ForceLoggedOutHandler(ClusterGid clusterId, string userLoggedOutName);
}
