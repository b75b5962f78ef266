/*
 * Combo box control that owns a native implementation object through a holder. On explicit
 * disposal it disposes the base control first and then releases the native object; on the
 * finalizer path it only disposes the base.
 */
using NativeHandles;
using CmnSys;
using If;

namespace GuiClr.Client.Controls
{
  // ==========================================================================
  internal partial class DeviceInfoItemComboBox : InfoItemComboBoxBase
  {
    private readonly DeviceComboBoxNativeHolder m_pNativeImpl;

    private void Construct_()
    {
    }

    private void Destruct_()
    {
    }

    private unsafe DeviceInfoItemComboBoxNativeImpl* DeviceNativeImpl
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
    }

    protected override void Dispose(bool b)
    {
      if (b)
      {
        try
        {
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            // This runs in a finally block, so the native object is released even if base disposal
            // throws. On the finalizer path this call is skipped, and the holder's own finalizer
            // frees the object instead.
            m_pNativeImpl.Dispose();
          }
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
  }
}
