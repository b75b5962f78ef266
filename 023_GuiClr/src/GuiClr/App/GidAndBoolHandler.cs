using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// The bool is marshalled as one byte.
    /// </summary>
    public delegate void GidAndBoolHandler(EntityId id, [MarshalAs(UnmanagedType.U1)] bool isChecked);
}
