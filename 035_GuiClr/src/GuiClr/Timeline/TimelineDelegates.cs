/*
 * Declares the pointer-based callback for timeline highlight changes.
 */
namespace GuiClr.Timeline
{
    using System.Runtime.InteropServices;
    using Eagle;
    using boost;
    using CmnSys;
    using CmnClient;
    using ViewerUi;

    /// <summary>
    /// The flag is marshaled as one byte, which HighlightChangedInvoker reads back through a byte
    /// pointer.
    /// </summary>
    internal unsafe delegate void InteropTimelineHighlightChangedCb(DeviceAddress* device, SysTime* startTime, SysTime* endTime, Uuid2* bookmarkId, [MarshalAs(UnmanagedType.U1)] bool bZoomToHighlight);
}
