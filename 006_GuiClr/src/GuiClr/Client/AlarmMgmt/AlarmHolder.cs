using System;
using NativeHandles;
using GuiClr.Client.ConnectionMgmt;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.AlarmMgmt
{
  /// <summary>
  /// This class holds an <see cref="AlarmHolderPrivateImpl"/> object and
  /// related managed objects pertaining to that object.
  /// 
  /// The reason for this class is to make it more convenient to pass around
  /// sets of related objects as opposed to having each subclass maintain
  /// references to every single object related to the alarm. It also
  /// encourages separating UI code from unmanaged code.
  /// 
  /// This class raises the following events:
  /// • <see cref="AlarmChanged"/>
  /// Raised when the managed parameters of the alarm are changed. This allows
  /// panes in the <see cref="AlarmWizard"/> to react to each others' changes.
  /// </summary>
  internal class AlarmHolder: IDisposable
  {
    // Events //
    public event VoidHandler AlarmChanged;

    // Properties //
    public UserMgmtVC UserMgmtVC
    {
      get { return m_pUserMgmtVC; }
    }
    public ScheduleMgmt.ScheduleVC ScheduleVC
    {
      get { return m_pScheduleVC; }
    }
    private unsafe AlarmHolderPrivateImpl* NativeImpl
    {
      get { return m_pNativeImpl.GetRef(); }
    }


    // Members //
    private UserMgmtVC m_pUserMgmtVC = null;
    private ScheduleMgmt.ScheduleVC m_pScheduleVC = null;
    private readonly NativePointerOwner2 m_pNativeImpl;

    // IDisposable methods //
    protected virtual void Dispose(bool b)
    {
      if(b)
      {
        try
        {
        }
        finally
        {
          // Frees the native implementation. This runs only on the explicit Dispose path; no
          // finalizer is declared here.
          m_pNativeImpl.Dispose();
        }
      }
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
