/*
 * Device tree with check boxes that serves as a setup page control. Checking a device pushes the
 * checked set into a parameter proxy, except while a bulk check is in progress. Enablement
 * combines a permission flag with a forced-disable flag, and the tree starts disabled until
 * CheckFlags_ runs. A native implementation is owned through a holder that is released on explicit
 * disposal.
 */
using System.Windows.Forms;

using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.DeviceTree;

using NativeHandles;
using CmnSys;
using If;

namespace GuiClr.Client.Controls
{
  // ==========================================================================
  unsafe public partial class DeviceListInfoItemTree : GuiClr.DeviceTree.DeviceTree,
    ISetupPageControl, IForceDisableControl
  {
    public virtual unsafe std.PackedValue* GetInfoItemName()
    {
      return (std.PackedValue*)m_pNativeImpl.op_MemberSelection();
    }

    public virtual void SubmitItem()
    {
      SetItemInProxy_();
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
        RefreshEnabled_();
      }
    }

    private void RefreshEnabled_()
    {
      // The tree is enabled only when permitted and not forced off. For example, m_bEnabled true
      // with m_bForceDisable true gives false.
      byte b = (byte)((m_bEnabled && (!m_bForceDisable)) ? 1 : 0);
      Enabled = b != 0;
    }

    private void OnDeviceChecked_(DeviceAddress* device, bool bParam)
    {
      // While m_bCheckingItems is set, check events are not forwarded to the proxy.
      if (!m_bCheckingItems)
      {
        SetItemInProxy_();
      }
    }

    private void CheckFlags_(GuiClr.App.Permission_t* permission)
    {
      // The permission argument is not read here: any call marks the tree as allowed and then
      // recomputes Enabled.
      m_bEnabled = true;
      RefreshEnabled_();
    }

    private void Construct_()
    {
      ShowCheckBoxes = true;
      AutoSelect = false;
      ContextMenus = false;
      // The tree starts disabled, and only CheckFlags_ turns m_bEnabled on.
      Enabled = false;
      DeviceChecked += OnDeviceChecked_;
    }

    private void Destruct_()
    {
    }

    private unsafe DeviceListInfoItemTreeNativeImpl* InfoItemNativeImpl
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

    // ------------
    private bool m_bEnabled;

    private bool m_bForceDisable;

    private bool m_bCheckingItems;

    private IInfoItemParameterProxy m_pProxy;

    private readonly DeviceListTreeNativeHolder m_pNativeImpl;
  }
}
