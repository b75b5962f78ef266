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

        /// <summary>
        /// The kind of value this is (015's site health and server status read values by it); an
        /// array, bytes, an extended or a native value is Unknown to its callers.
        /// </summary>
        public IotaType Type
        {
            get
            {
                if (this is IotaBool) return IotaType.Bool;
                if (this is IotaU32) return IotaType.U32;
                if (this is IotaS32) return IotaType.S32;
                if (this is IotaU64) return IotaType.U64;
                if (this is IotaS64) return IotaType.S64;
                if (this is IotaFloat) return IotaType.Float;
                if (this is IotaDouble) return IotaType.Double;
                if (this is IotaString) return IotaType.String;
                return IotaType.Unknown;
            }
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
    /// The kinds of setting value, numbered as the wire's CmnSys IotaType.
    /// </summary>
    public enum IotaType
    {
        Unknown = 0,
        Bool = 2,
        U32 = 4,
        S32 = 6,
        U64 = 8,
        S64 = 10,
        Float = 12,
        Double = 14,
        String = 16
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
