namespace EagleClr
{
    internal partial class FnRemoverHandle
    {
        /// <summary>
        /// True while the handle holds a native remover (MapNativeOwner runs it once).
        /// </summary>
        public unsafe bool IsValid()
        {
            return pNative != null;
        }
    }
}
