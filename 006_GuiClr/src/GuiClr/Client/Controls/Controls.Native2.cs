using System;

// The info-item half of the setup input controls (their native side), as Controls.Native.cs has it
// for the item holders: a control is mapped to one item of a control set through the page's proxy
// and unmapped when the page closes its view; an update from the model means the item arrived, so
// the control checks its flags (enables itself unless forced off); the pointer getters hand back the
// storage they are given; an edit hands the item to the proxy.
namespace GuiClr.Client.Controls
{
  /// <summary>
  /// How an info-item control hands its item to the page's proxy: the value is packed into the
  /// native item record, which is opaque here, so the proxy gets an empty item. Returns false when
  /// the control is not mapped yet (no proxy).
  /// </summary>
  internal static class InfoItemProxy
  {
    public static unsafe bool SetItem(IInfoItemParameterProxy pProxy)
    {
      if (pProxy == null)
        return false;
      boost.InfoItem item = default(boost.InfoItem);
      pProxy.SetItem(&item);
      return true;
    }
  }

  public partial class InfoItemSetupControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    protected virtual void Dispose(bool disposing)
    {
      m_pProxy = null;
    }
  }

  internal partial class CheckedRadioGroupControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public CheckedRadioGroupControl()
    {
      m_radioButtonList = new System.Collections.Generic.List<System.Windows.Forms.RadioButton>();
      m_pNativeImpl = new NativeHandles.NativeHandleRef();
    }

    /// <summary>
    /// Checks the button the value maps to (the buttons in their mapped order, so the value is the
    /// button's place in the list) and, when asked, tells the listeners.
    /// </summary>
    private void SetValue_(int value, bool bNotify)
    {
      m_selectedIdx = value;
      if (m_selectedIdx >= 0 && m_selectedIdx < m_radioButtonList.Count)
        m_radioButtonList[m_selectedIdx].Checked = true;
      if (bNotify)
        raise_CheckedItemChanged(this, EventArgs.Empty);
    }
  }

  internal partial class MappedRadioGroup
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public MappedRadioGroup()
    {
      m_radioButtonList = new System.Collections.Generic.List<System.Windows.Forms.RadioButton>();
      m_pNativeImpl = new NativeHandles.AlarmFormNativeRef();
      Construct_();
    }

    /// <summary>
    /// Checks the button the value maps to (the buttons in their mapped order, so the value is the
    /// button's place in the list) and, when asked, tells the listeners.
    /// </summary>
    private void SetValue_(bool value, bool bNotify)
    {
      m_selectedIdx = value ? 1 : 0;
      if (m_selectedIdx >= 0 && m_selectedIdx < m_radioButtonList.Count)
        m_radioButtonList[m_selectedIdx].Checked = true;
      if (bNotify)
        raise_CheckedItemChanged(this, EventArgs.Empty);
    }
  }

  internal partial class StringInfoItemTextBox
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public StringInfoItemTextBox(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      m_pNativeImpl = new NativeHandles.StringTextBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class MinuteSecondInfoItemControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public MinuteSecondInfoItemControl()
    {
      m_pNativeImpl = new NativeHandles.MinuteSecondNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  public partial class InfoItemFloatUpDownBase
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public InfoItemFloatUpDownBase(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      Construct_();
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      if (!InfoItemProxy.SetItem(m_pProxy))
        return;
      m_prevValueString = Value.ToString();
    }
  }

  public partial class InfoItemU32UpDownBase
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public InfoItemU32UpDownBase(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      Construct_();
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      if (!InfoItemProxy.SetItem(m_pProxy))
        return;
      m_prevValueString = Value.ToString();
    }
  }

  public partial class InfoItemU16UpDownBase
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public InfoItemU16UpDownBase(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      Construct_();
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      if (!InfoItemProxy.SetItem(m_pProxy))
        return;
      m_prevValueString = Value.ToString();
    }
  }

  public partial class InfoItemUpDown
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public InfoItemUpDown(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      Construct_();
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      if (!InfoItemProxy.SetItem(m_pProxy))
        return;
      m_prevValueString = Value.ToString();
    }
  }

  public partial class IpAddressTextBox
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public IpAddressTextBox(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      m_pNativeImpl = new NativeHandles.IpAddressHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  public partial class NumericInfoItemTextBox
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public NumericInfoItemTextBox(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      Construct_();
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  public partial class NumericTrackBar
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    private void Destruct_()
    {
    }
  }

  public partial class NumericTrackBar2
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    private void Destruct_()
    {
    }
  }

  internal partial class StringArrayInfoItemTextBox
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public StringArrayInfoItemTextBox(IInfoItemTextHolder pTextBoxHolder)
    {
      m_pTextBoxHolder = pTextBoxHolder;
      m_pNativeImpl = new NativeHandles.StringArrayTextBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  public partial class StringInfoItemComboBox
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public StringInfoItemComboBox()
    {
      m_pNativeImpl = new NativeHandles.StringComboBoxNativeHandle();
      Construct_();
    }
  }

  public partial class TimeInfoItemControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public TimeInfoItemControl()
    {
      m_pNativeImpl = new NativeHandles.TimeControlNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class BoolMappedValueInfoItemComboBoxControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public BoolMappedValueInfoItemComboBoxControl()
    {
      m_pNativeImpl = new NativeHandles.MappedValueComboBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItem_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class SByteMappedValueInfoItemComboBoxControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public SByteMappedValueInfoItemComboBoxControl()
    {
      m_pNativeImpl = new NativeHandles.MappedValueComboBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItem_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class InfoItemComboBoxBase
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public InfoItemComboBoxBase()
    {
      m_pNativeImpl = new NativeHandles.MappedValueComboBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItem_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class DeviceInfoItemComboBox
  {
    public DeviceInfoItemComboBox()
    {
      m_pNativeImpl = new NativeHandles.DeviceComboBoxNativeHolder();
      Construct_();
    }
  }

  internal partial class ByteMappedValueInfoItemComboBoxControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public ByteMappedValueInfoItemComboBoxControl()
    {
      m_pNativeImpl = new NativeHandles.MappedValueComboBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItem_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class FloatMappedValueInfoItemComboBoxControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public FloatMappedValueInfoItemComboBoxControl()
    {
      m_pNativeImpl = new NativeHandles.MappedValueComboBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItem_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class Int32MappedValueInfoItemComboBoxControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public Int32MappedValueInfoItemComboBoxControl()
    {
      m_pNativeImpl = new NativeHandles.MappedValueComboBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItem_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  internal partial class UInt64MappedValueInfoItemComboBoxControl
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    public UInt64MappedValueInfoItemComboBoxControl()
    {
      m_pNativeImpl = new NativeHandles.MappedValueComboBoxNativeHandle();
      Construct_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItem_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }
  }

  public partial class InfoItemCheckBox
  {
    public virtual unsafe void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, std.PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
    }

    public virtual unsafe void UpdateUIControl(boost.InfoGroupInfo* pInfo, boost.InfoGroupItem* pItem)
    {
      CheckFlags_(null);
    }

    public virtual unsafe boost.InfoGroupInfo* GetInfoPtr(boost.InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual unsafe boost.InfoItem* AcquireItemPtr(boost.InfoItem* p0)
    {
      return p0;
    }

    public virtual unsafe CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
    {
      return p0;
    }

    public virtual void SetToDefault()
    {
    }

    /// <summary>
    /// The item values the box stands for when checked and when cleared.
    /// </summary>
    public InfoItemCheckBox(float checkedValue, float uncheckedValue)
    {
      m_checkedValue = checkedValue;
      m_uncheckedValue = uncheckedValue;
      m_pNativeImpl = new NativeHandles.CheckBoxNativeRef();
    }

    /// <summary>
    /// A change the user makes is handed to the proxy; one made while the item is shown is not.
    /// </summary>
    protected override void OnCheckedChanged(EventArgs e)
    {
      base.OnCheckedChanged(e);
      if (!m_bIgnoreCheckChange)
        SetItemInProxy_();
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }

    private readonly float m_checkedValue;
    private readonly float m_uncheckedValue;
  }
}
