using GuiClr.App;

namespace GuiClr.Setup
{
    /// <summary>
    /// A row of the cluster management tree, a cluster (ClusterMgmtCluster) or a server
    /// (ClusterMgmtServer), as the panel selects it and a cluster keeps its children by Gid.
    /// </summary>
    public interface IClusterMgmtProxy
    {
        Gid Gid { get; }
        bool IsDisconnected { get; }
        bool IsErrored { get; }
        string Name { get; }
        bool IsSelected { get; set; }
    }
}
