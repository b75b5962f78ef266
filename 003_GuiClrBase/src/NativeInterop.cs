using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NativeInterop
{
    /// <summary>
    /// Localized texts of the controls and forms: EagleClr.Localization's.
    /// </summary>
    public static class Localization
    {
        public static String GetString(String key)
        {
            return EagleClr.Localization.GetString(key);
        }
    }

    /// <summary>
    /// Time conversions of the controls.
    /// </summary>
    public static class DateTimeOps
    {
        /// <summary>
        /// The time in the local time zone (a local time is returned unchanged).
        /// </summary>
        public static DateTime ToLocalTime(ref DateTime dateTime)
        {
            return EagleClr.DateTimeOps.ToLocalTime(dateTime);
        }
    }
}

namespace NativeInterop
{
    /// <summary>
    /// Opaque native state of a GuiClr.Base.Controls.ListView; code only points at it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ListViewNativeImpl
    {
        private long _storage;
    }

    /// <summary>
    /// Owns a ListView's native state; nothing allocates one here, so it stays null.
    /// </summary>
    internal unsafe class NativeListViewHandle : IDisposable
    {
        private ListViewNativeImpl* m_pNative;

        public ListViewNativeImpl* GetRef()
        {
            return m_pNative;
        }

        public void Dispose()
        {
            m_pNative = null;
        }
    }
}
