/*
 * Creates read-only directory views scoped to a cluster or to a server.
 */
using GuiClr.Directory;

namespace GuiClr.App
{
    public class ReadOnlyDirectoryViewFactory : IReadOnlyDirectoryViewFactory
    {
        public IReadOnlyDirectoryView CreateReadOnlyView(ClusterGid clusterId)
        {
            return new ReadOnlyDirectoryView(clusterId);
        }

        public IReadOnlyDirectoryView CreateReadOnlyView(ServerGid serverId)
        {
            // A null server id yields null instead of a view; the cluster overload has no such
            // check.
            return serverId == null ? null : new ReadOnlyDirectoryView(serverId);
        }
    }
}
