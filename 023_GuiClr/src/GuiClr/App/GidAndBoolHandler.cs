/*
 * Reports an id with a checked flag, and the bool is marshalled as one byte.
 */
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public delegate void GidAndBoolHandler(Gid id, [MarshalAs(UnmanagedType.U1)] bool isChecked);
}
