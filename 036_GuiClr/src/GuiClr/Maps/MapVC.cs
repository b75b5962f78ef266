using GuiClr.DeviceTree;

namespace GuiClr.Maps
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Eagle;
  using boost;
  using std;
  using Owl;

  internal partial class MapVC : ModelControlBaseInternal
  {
    /// <summary>
    /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
    /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
    /// </summary>
    protected override unsafe MapModel* CreateModel_(MapModel* p0)
    {
      return p0;
    }

    protected override void AttachCbs_()
    {
    }

    /// <summary>
    /// MapsChanged carries no payload, while MapChanged names one map by a native UUID pointer and
    /// SaveFailed carries an integer error code.
    /// </summary>
    public event VoidHandler MapsChanged;
    public event UuidHandler MapChanged;
    public event ErrorHandler SaveFailed;

    public MapVC()
        : base()
    {
    }

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    protected void raise_MapsChanged()
    {
      // Local copy guards against a concurrent unsubscribe between the check and the call.
      VoidHandler handler = MapsChanged;
      if (handler != null)
      {
        handler();
      }
    }

    /// <summary>
    /// The UUID pointer is passed straight to listeners, so it is only valid for the duration of
    /// the call and must not be stored.
    /// </summary>
    protected unsafe void raise_MapChanged(Uuid* value0)
    {
      UuidHandler handler = MapChanged;
      if (handler != null)
      {
        handler(value0);
      }
    }

    protected void raise_SaveFailed(int value0)
    {
      ErrorHandler handler = SaveFailed;
      if (handler != null)
      {
        handler(value0);
      }
    }
  }
}
