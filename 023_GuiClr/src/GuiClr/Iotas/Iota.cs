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

        /// <summary>
        /// Set when this object made its native value itself, and so frees it.
        /// </summary>
        private bool m_bOwnsIota;

        protected Iota()
        {
        }

        /// <summary>
        /// A zeroed native value block of the given size, owned by this object.
        /// </summary>
        protected Iota(int size)
        {
            m_pIota = (CmnSys.Iota*)Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; ++i)
                ((byte*)m_pIota)[i] = 0;
            m_bOwnsIota = true;
        }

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
            if (m_bOwnsIota && m_pIota != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pIota);
                m_pIota = null;
            }
        }
    }

    /// <summary>
    /// A setting value that can be read as T.
    /// </summary>
    public interface IValueIota<T>
    {
        T Value { get; set; }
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
