/*
 * Declares a factory that makes an access control door filter reader for one cluster.
 */
using GuiClr.App;

namespace GuiClr.SystemTree.CompleteLogicalTree
{
    public interface IAccessControlDoorFilterReaderFactory
    {
        IAccessControlDoorFilterReader Create(ClusterGid clusterGid);
    }
}
