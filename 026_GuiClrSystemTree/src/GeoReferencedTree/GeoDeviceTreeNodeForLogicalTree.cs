/*
 * Device node for the logical geo tree that hides devices already placed on the map while a map is
 * edited, and shows them again in monitor mode. The m_isEditMode flag drives both the IsVisible
 * getter and CalculateVisibility_.
 */
using GuiClr.App;


namespace GuiClr.SystemTree.GeoReferencedTree
{
  public class GeoDeviceTreeNodeForLogicalTree : GeoDeviceTreeNode
  {
    private bool m_isEditMode;

    public GeoDeviceTreeNodeForLogicalTree(IViewState viewState, DeviceGid deviceId, IGeoNodeTreeFactory nodeFactory,
      IMapActionsObservable mapActionsObservable, IDragAndDropTreeNodeHelper dragAndDropNodeHelper, IDialogService dialogService)
      : base(viewState, deviceId, nodeFactory, mapActionsObservable, dragAndDropNodeHelper, dialogService)
    {
    }

    public override bool IsVisible
    {
      get
      {
        if (ItemHasLocation_() && m_isEditMode)
        {
          return false;
        }

        return base.IsVisible;
      }
      set => base.IsVisible = value;
    }

    public override void PrepareForEditMode(ClusterGid clusterId)
    {
      // Set before the base call so that any visibility check made from then on already sees edit
      // mode.
      m_isEditMode = true;
      base.PrepareForEditMode(clusterId);
      if (ItemHasLocation_())
      {
        IsVisible = false;
      }
    }

    public override void PrepareForMonitorMode()
    {
      m_isEditMode = false;
      base.PrepareForMonitorMode();
      IsVisible = true;
    }
    protected override bool CalculateVisibility_(IRootInfo rootInfo)
    {
      if (ItemHasLocation_() && m_isEditMode)
      {
        return false;
      }

      return base.CalculateVisibility_(rootInfo);
    }
  }
}
