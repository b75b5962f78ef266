using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.Iotas
{
    /// <summary>
    /// Base of the managed settings values: each wraps a native value (m_pIota) that the typed
    /// subclasses read. Disposal runs through Dispose(bool), which the subclasses override.
    /// </summary>
    public abstract unsafe class Iota : IDisposable
    {
        protected CmnSys.Iota* m_pIota;

        ~Iota()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
        }
    }

    /// <summary>
    /// A setting value that can be read as T.
    /// </summary>
    public interface IValueIota<T>
    {
        T Value { get; }
    }
}

namespace CmnSys
{
    /// <summary>
    /// Opaque native settings value; managed code only points at it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct Iota
    {
    }
}
