namespace EagleClr
{
    /// <summary>
    /// Holds a pointer to a native value that another owner frees (NativeObjectHandle's remover);
    /// disposing only lets go of it.
    /// </summary>
    internal unsafe sealed class NativeRefHolder : System.IDisposable
    {
        private NativeLayouts.NativeValue* m_p;

        public NativeRefHolder(NativeLayouts.NativeValue* p)
        {
            m_p = p;
        }

        public NativeLayouts.NativeValue* GetRef()
        {
            return m_p;
        }

        public void Dispose()
        {
            m_p = null;
        }
    }
}
