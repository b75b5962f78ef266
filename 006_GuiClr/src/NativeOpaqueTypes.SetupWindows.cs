using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Opaque native types that 006's setup windows only point at (the native side owns their layout).

namespace GuiClr.Client.Forms
{
    /// <summary>
    /// The event panel's native half; NativeHandles.NativePanelWrapper only holds and frees the pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct EventPanelNativeImpl
    {
        private long _storage;
    }
}
