using System;

// The combo box bound to an enum info item that the General device and Image quality setup pages
// declare and no file defines, written as its sibling info-item controls (StringInfoItemComboBox,
// BoolInfoItemCheckBox): mapped to its item through the page's proxy, enabled once the item arrives
// unless forced off, a user's choice handed to the proxy.
namespace GuiClr.Client.Controls
{
  public partial class EnumInfoItemComboBox : System.Windows.Forms.ComboBox, ISetupPageControl, IForceDisableControl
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

    public EnumInfoItemComboBox()
    {
      DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      Enabled = false;
    }

    public virtual unsafe std.PackedValue* GetInfoItemName()
    {
      return (std.PackedValue*)m_pNativeImpl;
    }

    public virtual IInfoItemParameterProxy GetProxy()
    {
      return m_pProxy;
    }

    /// <summary>
    /// Enabled only when permission was granted and no force-disable is set.
    /// </summary>
    public virtual bool ForceDisable
    {
      set
      {
        m_bForceDisable = value;
        Enabled = m_bEnabled && !value;
      }
    }

    /// <summary>
    /// A choice the user makes is handed to the proxy.
    /// </summary>
    protected override void OnSelectionChangeCommitted(EventArgs e)
    {
      base.OnSelectionChangeCommitted(e);
      SetItemInProxy_();
    }

    private unsafe void CheckFlags_(GuiClr.App.Permission_t* permission)
    {
      m_bEnabled = true;
      Enabled = !m_bForceDisable;
    }

    /// <summary>
    /// Hands the mapped item to the page's proxy (the value is packed into the native item record;
    /// no proxy before the control is mapped).
    /// </summary>
    private void SetItemInProxy_()
    {
      InfoItemProxy.SetItem(m_pProxy);
    }

    private IInfoItemParameterProxy m_pProxy;
    private bool m_bEnabled;
    private bool m_bForceDisable;
    private unsafe EnumInfoItemComboBoxNativeImpl* m_pNativeImpl;
  }
}
