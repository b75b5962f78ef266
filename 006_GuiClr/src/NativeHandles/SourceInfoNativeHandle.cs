namespace NativeHandles
{
	unsafe partial class SourceInfoNativeHandle : System.IDisposable
	{
		private unsafe GuiClr.Client.TextTransact.TextSourceInfoPanelNativeImpl_t* pNative;
    private unsafe IAutoNativePtrDeleter* m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }
    protected virtual void Dispose(bool disposing)
  {
    // Clear runs on both paths, and SuppressFinalize keeps it from running again after an explicit
    // Dispose.
    Clear();
  }
    public void Dispose()
  {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
    ~SourceInfoNativeHandle() { Dispose(false); }
	};
}
