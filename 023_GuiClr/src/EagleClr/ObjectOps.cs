namespace EagleClr
{
    /// <summary>
    /// The object helper the managers' shutdown names (038's GuiManager): the typed form of
    /// Module1.DisposeAndClear.
    /// </summary>
    public static class ObjectOps
    {
        /// <summary>
        /// Leaves the reference null whether or not the object was disposable. If Dispose throws,
        /// the exception propagates and the reference is not cleared.
        /// </summary>
        public static void DisposeAndClear<T>(ref T pointee) where T : class
        {
            T current = pointee;
            if (current != null)
            {
                (current as System.IDisposable)?.Dispose();
                pointee = null;
            }
        }
    }
}
