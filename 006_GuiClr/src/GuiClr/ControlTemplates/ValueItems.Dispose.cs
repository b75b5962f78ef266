// The halves of 006's combo-box value items that hold their release: each item copies its value
// into a native block when it is made (Module1.@new), and Dispose(bool) frees that block once.
// Also the allocation plumbing the items call under the names Native.__new and Util.MEM_ALLOC_.
namespace GuiClr.ControlTemplates
{
    using System.Runtime.InteropServices;

    internal static unsafe class Native
    {
        internal static void* __new(int size) => Module1.@new((ulong)size);
    }

    internal static unsafe class Util
    {
        internal static void* MEM_ALLOC_(int size) => Module1.@new((ulong)size);
    }

    internal partial class IntItem
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class DayInstanceItem
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class AlarmTriggerTypeItem
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class MappedValueItem2
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class MappedValueItem4
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class MappedValueItem6
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class SByteValueItem
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class UIntValueItem
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class MappedValueItem5
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }

    internal partial class DeviceApiTypeItem
    {
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Module1.FreeAuto(ref m_pValue);
        }
    }
}
