/*
 * Adds to the node tree factory a way to create a child node for a single device.
 */
using GuiClr.App;

namespace GuiClr.SystemTree.GeoReferencedTree
{
    public interface IGeoNodeTreeFactory : INodeTreeFactory
    {
        TreeNode CreateChildTreeNode(IViewState viewState, DeviceGid gid);
    }
}
