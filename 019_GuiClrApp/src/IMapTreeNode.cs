/*
 * A cluster's map tree node with settable enabled and draggable flags, switched into edit, monitor
 * or creation mode.
 */
namespace GuiClr.App
{
  public interface IMapTreeNode
  {
    ClusterGid ClusterId { get; }

    bool IsTreeNodeEnabled { get; set; }

    bool IsDraggable { get; set; }

    void PrepareForEditMode(ClusterGid clusterGid);

    void PrepareForMonitorMode();

    void PrepareForCreationMode(ClusterGid clusterGid);
  }
}
