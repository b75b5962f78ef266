using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// Opaque native state of the notification manager; code only points at it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NotificationManagerNativeImpl
    {
        private long _storage;
    }
}
