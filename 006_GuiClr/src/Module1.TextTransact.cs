// 006's native release for the text-transaction holders: TextSourceHolder's Destroy_ and Finalize_
// hand their private native part by reference to the same call, once from Dispose, once from the
// finalizer.

internal unsafe partial class Module1
{
    /// <summary>
    /// Frees TextSourceHolder's native part and clears the pointer, so the second dispose path
    /// frees nothing.
    /// </summary>
    internal static void aimj(ref GuiClr.Client.TextTransact.TextSourceHolderNativeImpl_t* p) => FreeAuto(ref p);
}
