using System;

using NativeHandles;

using boost;
using Eagle;

namespace GuiClr.Alarms
{
  public partial class AlarmVC : ViewModelBase2
  {
      /// <summary>
      /// The model lives in the client engine (a stand-in here, see README): the storage that Initialize
      /// hands over is the model, and the engine raises this VC's events itself, so no callback is hooked.
      /// </summary>
      protected override unsafe NativeHandles.NativeModel4* CreateModel_(NativeHandles.NativeModel4* p0)
      {
          return p0;
      }

      protected override void AttachCbs_()
      {
      }

    public AlarmVC()
    {
    }

    #region AlarmInfoChanged

    public event AlarmInfoHandler AlarmInfoChanged;

    protected unsafe void raise_AlarmInfoChanged(Uuid*  pGuid,
                                                 AlarmInfo* pAlarmInfo)
    {
      // The null check keeps raising safe when no handler is subscribed; the native pointers are
      // passed straight through, so handlers must not keep them past the call.
      if (AlarmInfoChanged != null)
        AlarmInfoChanged(pGuid, pAlarmInfo);
    }

    #endregion


    #region AlarmRemoved

    public event UuidUuidHandler AlarmRemoved;

    /// <summary>
    /// Both ids are passed as native pointers and are valid only for the duration of the call.
    /// </summary>
    protected unsafe void raise_AlarmRemoved(Uuid*  pConfigGuid,
                                             Uuid*  pAlarmGuid)
    {
      if (AlarmRemoved != null)
        AlarmRemoved(pConfigGuid, pAlarmGuid);
    }

    #endregion


    #region AlarmConfigChanged

    public event AlarmConfigHandler AlarmConfigChanged;

    /// <summary>
    /// Raised only when at least one handler is subscribed.
    /// </summary>
    protected unsafe void raise_AlarmConfigChanged(AlarmConfig*  pAlarmConfig)
    {
      if (AlarmConfigChanged != null)
        AlarmConfigChanged(pAlarmConfig);
    }

    #endregion


    #region IDisposable Members

    /// <summary>
    /// Both branches forward the same flag to the base class; this class holds nothing of its own
    /// to release.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        base.Dispose(true);
      }
      else
      {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
