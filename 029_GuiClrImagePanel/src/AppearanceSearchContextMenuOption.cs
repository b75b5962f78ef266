using System;

namespace GuiClr.ImagePanel
{
  /// <summary>
  /// Enumeration for the context menu items you can open from an item found in an appearance search.
  /// </summary>
  [Flags]
  public enum AppearanceSearchContextMenuOption
  {
    /// <summary>
    /// Search for the frames that occur before the selected item.
    /// </summary>
    SearchPriorThis = 1 << 0,

    /// <summary>
    /// Search for the faces that occur after the selected item.
    /// </summary>
    SearchAfterThis = 1 << 1,
  }
}
