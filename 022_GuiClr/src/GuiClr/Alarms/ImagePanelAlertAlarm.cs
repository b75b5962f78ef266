/*
 * Describes an image-panel alert of the ALARM type: it can be acknowledged, opens new image panels
 * rather than reusing them, does not force view focus, and closes its panels when cleared. It
 * holds a native handle and an alarm view reference and releases both on disposal.
 */
using System;

using NativeHandles;

using GuiClr.ImagePanel;
using GuiClr.Base.Helpers;
using System.Windows.Forms;

namespace GuiClr.Alarms
{
  public class ImagePanelAlertAlarm : ImagePanelAlert
  {
    public override ImagePanelAlertType_t Type
    {
      get
      {
        return ImagePanelAlertType_t.ALARM;
      }
    }

    public override bool CanAcknowledge
    {
      get
      {
        return true;
      }
    }

    public override bool ReuseImagePanels
    {
      get
      {
        return false;
      }
    }

    public override bool AlwaysFocusView
    {
      get
      {
        return false;
      }
    }

    public override bool CloseImagePanelsOnClear
    {
      get
      {
        return true;
      }
    }

    private unsafe ImagePanelAlertAlarmNativeImpl* AlarmNativeImpl
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
    }

    private readonly AlarmViewRef       m_pAlarmVC;
    private readonly AlarmNativeHandle  m_pNativeImpl;

    #region IDisposable Members

    /// <summary>
    /// When disposing, the base goes first, then the native handle, then the view reference. The
    /// nested finally blocks run each release even if an earlier one throws. The finalizer path
    /// touches only the base.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        try
        {
          base.Dispose(true);
        }
        finally
        {
          try
          {
            m_pNativeImpl.Dispose();
          }
          finally
          {
            m_pAlarmVC.Dispose();
          }
        }
      }
      else
      {
        base.Dispose(false);
      }
    }

    #endregion
  }
}
