/*
 * Declares the base of timeline filters: a read-only filter type and a settable, U1-marshalled
 * flag for skipping play.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App
{
  public interface ITimelineFilterParams
  {
    TimelineFilterType FilterType { get; }

    bool ShouldSkipPlay { [return: MarshalAs( UnmanagedType.U1 )] get; [param: MarshalAs( UnmanagedType.U1 )] set; }
  }
}
