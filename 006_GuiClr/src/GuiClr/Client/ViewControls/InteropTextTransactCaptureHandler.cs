/*
 * Declares an unsafe callback carrying a capture id pointer, a movable data buffer pointer, and a
 * done flag marshaled as one byte.
 */
using System.Runtime.InteropServices;

namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void InteropTextTransactCaptureHandler( uint* captureId, std.MovableBuffer* data, [MarshalAs(UnmanagedType.U1)] bool bDone );
}
