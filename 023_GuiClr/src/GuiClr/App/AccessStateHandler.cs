/*
 * Reports a cluster id with an open flag, and the bool is marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public delegate void
    AccessStateHandler(ClusterGid id, [MarshalAs(UnmanagedType.U1)] bool bIsOpen)
    ;
}
