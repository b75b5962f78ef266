namespace Win32.IMAPI2.Interop
{
  using System.Runtime.InteropServices;

  /// <summary>
  /// This is the sink object handed to the connection point. Each COM Update call is forwarded to
  /// the single delegate it wraps.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class DFileSystemImageImport_SinkHelper : DFileSystemImageImportEvents
  {
    private int m_dwCookie;
    private DFileSystemImageImport_EventHandler m_UpdateDelegate;

    public DFileSystemImageImport_SinkHelper(DFileSystemImageImport_EventHandler eventHandler)
    {
      // A null handler is rejected, so Update never calls through a null delegate.
      if (eventHandler == null)
      {
        throw new System.ArgumentNullException("Delegate (callback function) cannot be null");
      }
      else
      {
        // The cookie stays 0 until the provider stores the value returned by Advise.
        m_dwCookie = 0;
        m_UpdateDelegate = eventHandler;
      }
    } //end DFileSystemImageImport_SinkHelper()

    public void UpdateImport(object sender, object progress)
    {
      m_UpdateDelegate(sender, progress);
    }

    //Property: Cookie 
    public int Cookie
    {
      get {
        return m_dwCookie;
      }
      set {
        m_dwCookie = value;
      }
    }

    //Property: UpdateDelegate 

    public DFileSystemImageImport_EventHandler UpdateDelegate
    {
      get {
        return m_UpdateDelegate;
      }
      set {
        m_UpdateDelegate = value;
      }
    }
  }
}
