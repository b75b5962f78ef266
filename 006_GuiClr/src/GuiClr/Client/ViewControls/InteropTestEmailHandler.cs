/*
 * Declares an unsafe callback taking a success flag, marshaled as one byte, and an error string
 * pointer.
 */
using System.Runtime.InteropServices;

namespace GuiClr.Client.ViewControls
{
    public unsafe delegate void InteropTestEmailHandler( [MarshalAs(UnmanagedType.U1)] bool bSuccess, std.PackedValue* errorString );
}
