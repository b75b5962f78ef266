namespace EagleClr
{
    /// <summary>
    /// Owns one native block of T (taken with Module1.@new) and frees it when disposed.
    /// </summary>
    internal unsafe sealed class NativeMem<T> : System.IDisposable where T : unmanaged
    {
        private T* m_p;

        public NativeMem()
        {
            m_p = (T*)Module1.@new((ulong)sizeof(T));
        }

        public T* GetRef()
        {
            return m_p;
        }

        public void Dispose()
        {
            Module1.delete(m_p, (ulong)sizeof(T));
            m_p = null;
        }
    }
}
