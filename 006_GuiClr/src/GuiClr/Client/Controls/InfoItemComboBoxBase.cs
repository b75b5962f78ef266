/*
 * Base combo box for setup pages that presents an info item's mapped values as choices. It exposes
 * the item name from its native implementation, along with a parameter proxy. A selection
 * committed by the user is passed on through SetItem_. Enablement combines a permission flag with
 * a forced-disable flag, and the box starts disabled with no selection until CheckFlags_ runs. The
 * native implementation is owned through a handle that is released on explicit disposal.
 */
using System;
using System.Windows.Forms;
using NativeHandles;
using NativeImplHandle = NativeHandles.MappedValueComboBoxNativeHandle;
using If;

namespace GuiClr.Client.Controls
{
  // ==========================================================================
  unsafe internal partial class InfoItemComboBoxBase : GuiClr.ControlTemplates.NativeMappedComboBox,
    ISetupPageControl, IForceDisableControl
  {
    public virtual unsafe std.PackedValue* GetInfoItemName()
    {
      // Returns the native implementation pointer, reinterpreted as the item name value.
      return (std.PackedValue*)m_pNativeImpl.op_MemberSelection();
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    public virtual bool ForceDisable
    {
      set
      {
        m_bForceDisable = value;
        bool bEnable;
        // The box is enabled only when permitted and not forced off. Forcing it off disables a
        // permitted box, and clearing the force enables it again.
        if (m_bEnabled && !value)
        {
          bEnable = true;
        }
        else
        {
          bEnable = false;
        }
        Enabled = bEnable;
      }
    }

    public event VoidHandler InfoChanged;

    protected override void OnSelectionChangeCommitted(EventArgs e)
    {
      base.OnSelectionChangeCommitted(e);
      // WinForms raises this only for selections the user commits, so setting SelectedIndex in
      // code does not reach SetItem_.
      SetItem_();
    }

    protected virtual unsafe void OnInfoChanged_(boost.StringInfoItemKey* pInfo)
    {
    }

    private unsafe MappedValueInfoItemComboBoxNativeImpl* NativeImpl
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

    private unsafe void CheckFlags_(GuiClr.App.Permission_t* permission)
    {
      m_bEnabled = true;
      // m_bEnabled has just become true, so this follows the same rule as ForceDisable.
      bool bEnabled = !m_bForceDisable;
      Enabled = bEnabled;
    }

    private bool ShouldShowValue_(std.PackedValue* value)
    {
      // No value is filtered out; every value is shown.
      return true;
    }

    private void Construct_()
    {
      Enabled = false;
      // -1 leaves no item selected.
      SelectedIndex = -1;
    }

    private void Destruct_()
    {
    }

    // ------------
    private IInfoItemParameterProxy m_pProxy;

    private bool m_bEnabled;

    private bool m_bForceDisable;

    private readonly NativeImplHandle m_pNativeImpl;
  }
}
