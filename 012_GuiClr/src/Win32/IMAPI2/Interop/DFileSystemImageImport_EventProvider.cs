/*
 * Exposes a COM connection point as a .NET event. The constructor asks the given container for the
 * connection point matching the DFileSystemImageImportEvents interface. Each handler added to
 * UpdateImport is wrapped in a sink helper, advised on that point, and kept together with its
 * cookie. Removing the handler unadvises that cookie. Dispose or the finalizer unadvises every
 * remaining sink and releases the connection point, all under the same lock on this object.
 */
namespace Win32.IMAPI2.Interop
{
  using System.Runtime.InteropServices;

  [ClassInterface(ClassInterfaceType.None)]
  internal sealed class DFileSystemImageImport_EventProvider :
    DFileSystemImageImport_Event, System.IDisposable
  {

    // Private variables
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_connectionPoint = null;
    /// <summary>
    /// Maps each handler to its sink, so removal finds the sink through delegate equality.
    /// </summary>
    private System.Collections.Hashtable m_aEventSinkHelpers = new System.Collections.Hashtable();

    public DFileSystemImageImport_EventProvider(object pointContainer)
    {
      lock(this)
      {
        // The interface type's GUID picks the connection point; a container that is not an
        // IConnectionPointContainer turns the as cast into null, and the call then throws.
        System.Guid IID_DFileSystemImageImport = typeof(DFileSystemImageImportEvents).GUID;
        (pointContainer as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer).FindConnectionPoint(ref IID_DFileSystemImageImport, out m_connectionPoint);
      }
    }

    public event DFileSystemImageImport_EventHandler UpdateImport
    {
      add
      {
        lock(this)
        {
          DFileSystemImageImport_SinkHelper oSink = new DFileSystemImageImport_SinkHelper(value);
          int cookieInt;
          // Advise hooks the sink to the COM source and returns the cookie that Unadvise needs
          // later.
          m_connectionPoint.Advise(oSink, out cookieInt);
          oSink.Cookie = cookieInt;
          // Hashtable.Add throws if an equal handler is already a key.
          m_aEventSinkHelpers.Add(oSink.UpdateDelegate, oSink);
        }
      }
      remove
      {
        lock(this)
        {
          // The Hashtable indexer yields null for an unknown key, so removing a handler that was
          // never added does nothing.
          DFileSystemImageImport_SinkHelper oSink = (m_aEventSinkHelpers[value] as DFileSystemImageImport_SinkHelper);
          if (oSink != null)
          {
            m_connectionPoint.Unadvise(oSink.Cookie);
            m_aEventSinkHelpers.Remove(oSink.UpdateDelegate);
          }
        }
      }
    }

    // Destructor
    ~DFileSystemImageImport_EventProvider()
    {
      // Runs only when Dispose was never called, since Dispose suppresses finalization.
      Cleanup();
    }

    public void Dispose()
    {
      Cleanup();
      System.GC.SuppressFinalize(this);
    }

    private void Cleanup()
    {
      // Takes the same lock as the event accessors, so cleanup cannot interleave with an add or
      // remove.
      System.Threading.Monitor.Enter(this);

      try
      {
        // Do all necessary cleanup in this function. 

        // Unadvise all events 
        if (m_aEventSinkHelpers != null)
        {
          foreach (DFileSystemImageImport_SinkHelper oSink in m_aEventSinkHelpers.Values)
          {
            m_connectionPoint.Unadvise(oSink.Cookie);
          }
          // With the table cleared, a later remove of any handler finds nothing and skips
          // Unadvise.
          m_aEventSinkHelpers.Clear();
        }

        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_connectionPoint);
      }
      catch (System.Threading.SynchronizationLockException exc)
      {
        exc.ToString();
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
  }
}
