namespace GuiClr.Maps
{
  /// <summary>
  /// 006's NativeHandles.IViewControlBase is the same ref-count contract as Owl.IViewControlBase
  /// (IncreaseRefCount/DecreaseRefCount), which MapVC's base implements; 006's MapViewControlRef
  /// holds the map view control through it.
  /// </summary>
  internal partial class MapVC : NativeHandles.IViewControlBase
  {
  }
}
