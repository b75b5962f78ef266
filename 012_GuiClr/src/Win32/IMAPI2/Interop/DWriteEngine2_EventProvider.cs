/*
 * Turns the DWriteEngine2Events connection point of a COM object into the .NET Update event. The
 * constructor locates that point on the container it is given. Each added handler gets its own
 * sink helper, registered through Advise, with the returned cookie stored on the sink and the sink
 * filed under the handler. Remove and cleanup use those cookies to unadvise. Cleanup, reached from
 * Dispose or the finalizer, also releases the connection point.
 */
namespace Win32.IMAPI2.Interop
{
  using System.Runtime.InteropServices;

  [ClassInterface(ClassInterfaceType.None)]
  internal sealed class DWriteEngine2_EventProvider :
    DWriteEngine2_Event, System.IDisposable
  {

    // Private variables
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_connectionPoint = null;
    /// <summary>
    /// Handler-to-sink table; equal delegates share a key.
    /// </summary>
    private System.Collections.Hashtable m_aEventSinkHelpers = new System.Collections.Hashtable();

    public DWriteEngine2_EventProvider(object pointContainer)
    {
      lock(this)
      {
        // The GUID of the events interface type selects which connection point the container
        // returns.
        System.Guid IID_DWriteEngine2 = typeof(DWriteEngine2Events).GUID;
        (pointContainer as System.Runtime.InteropServices.ComTypes.IConnectionPointContainer).FindConnectionPoint(ref IID_DWriteEngine2, out m_connectionPoint);
      }
    }

    public event DWriteEngine2_EventHandler Update
    {
      add
      {
        lock(this)
        {
          DWriteEngine2_SinkHelper oSink = new DWriteEngine2_SinkHelper(value);
          int cookieInt;
          // The cookie returned here is the only handle Unadvise accepts, so it is stored on the
          // sink.
          m_connectionPoint.Advise(oSink, out cookieInt);
          oSink.Cookie = cookieInt;
          m_aEventSinkHelpers.Add(oSink.UpdateDelegate, oSink);
        }
      }
      remove
      {
        lock(this)
        {
          // An unknown handler looks up as null and the remove is skipped.
          DWriteEngine2_SinkHelper oSink = (m_aEventSinkHelpers[value] as DWriteEngine2_SinkHelper);
          if (oSink != null)
          {
            m_connectionPoint.Unadvise(oSink.Cookie);
            m_aEventSinkHelpers.Remove(oSink.UpdateDelegate);
          }
        }
      }
    }

    // Destructor
    ~DWriteEngine2_EventProvider()
    {
      // Only reached without a prior Dispose, because Dispose suppresses finalization.
      Cleanup();
    }

    public void Dispose()
    {
      Cleanup();
      System.GC.SuppressFinalize(this);
    }

    private void Cleanup()
    {
      // Locks this, as the add and remove accessors do.
      System.Threading.Monitor.Enter(this);

      try
      {
        // Do all necessary cleanup in this function. 

        // Unadvise all events 
        if (m_aEventSinkHelpers != null)
        {
          foreach (DWriteEngine2_SinkHelper oSink in m_aEventSinkHelpers.Values)
          {
            m_connectionPoint.Unadvise(oSink.Cookie);
          }
          // Emptying the table means a later remove finds no sink to unadvise.
          m_aEventSinkHelpers.Clear();
        }

        // Releases the runtime wrapper for the connection point once every sink is unadvised.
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
