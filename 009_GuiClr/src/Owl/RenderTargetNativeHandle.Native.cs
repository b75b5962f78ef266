namespace Owl
{
    internal unsafe partial class RenderTargetNativeHandle
    {
        public bool IsValid()
        {
            return pNative != null;
        }

        /// <summary>
        /// Frees the native state and its deleter and empties the handle; a second call does
        /// nothing.
        /// </summary>
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
