namespace EagleClr
{
    using System;

    /// <summary>
    /// Holds the native resource that a managed wrapper must hand back to the native side when it
    /// is disposed; the wrapper asks IsValid before passing the resource on.
    /// </summary>
    internal unsafe class NativeResourceRemover : IDisposable
    {
        private void* m_pResource;

        public NativeResourceRemover(void* pResource)
        {
            m_pResource = pResource;
        }

        public bool IsValid()
        {
            return m_pResource != null;
        }

        public void* op_MemberSelection()
        {
            return m_pResource;
        }

        public void* GetRef()
        {
            return m_pResource;
        }

        public void Dispose()
        {
            m_pResource = null;
        }
    }
}
