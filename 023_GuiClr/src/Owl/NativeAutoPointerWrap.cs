using System;
using System.Runtime.InteropServices;

namespace Owl
{
    /// <summary>
    /// Owns one native block of T for a managed object: made zeroed with the owner, freed once on
    /// Dispose. GetRef hands out the pointer without giving up ownership.
    /// </summary>
    public unsafe class NativeAutoPointerWrap<T> : IDisposable where T : unmanaged
    {
        private T* m_p;

        public NativeAutoPointerWrap()
        {
            m_p = (T*)Marshal.AllocHGlobal(sizeof(T));
            for (int i = 0; i < sizeof(T); ++i)
                ((byte*)m_p)[i] = 0;
        }

        public T* GetRef()
        {
            return m_p;
        }

        public void Dispose()
        {
            if (m_p != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_p);
                m_p = null;
            }
        }
    }
}
