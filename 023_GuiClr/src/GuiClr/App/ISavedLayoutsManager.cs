/*
 * Declares index-addressed storage of saved layouts, with bulk save, reset to defaults, a count
 * and a change event.
 */
using GuiClr.SavedViews;

namespace GuiClr.App
{
  public interface ISavedLayoutsManager
  {
    void SaveLayouts( Layouts layouts );

    [return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
    bool SaveLayout( uint index, Layout layout );

    Layout GetLayout( uint index );

    void RestoreDefaultLayouts();

    int Count { get; }
    event UInt8Handler LayoutChanged;
  }
}
