using boost;
using std;

// The info-item half of the Controls.cs item controls (their native side): a control is mapped to
// one item of a control set through the page's proxy; an update from the model marks the item
// received and tells the page; the pointer getters hand back the storage they are given.
namespace GuiClr.Client.Controls
{
  public unsafe partial class FloatInfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class U16InfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class U32InfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class U64InfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class FloatRectInfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class U16RectInfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class BoolInfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class StringInfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

  public unsafe partial class DoubleArrayInfoItemControl
  {
    public virtual void MapControlToInfoItem(CmnSys.ControlInf.ControlSetSectionIdent_t* cssIdent, PackedValue* itemName, IInfoItemParameterProxy pProxy)
    {
      m_pProxy = pProxy;
    }

    public virtual void UnMapControl()
    {
      m_pProxy = null;
      m_bReceivedItem = false;
    }

    public virtual void UpdateUIControl(InfoGroupInfo* pInfo, InfoGroupItem* pItem)
    {
      m_bReceivedItem = true;
      VoidHandler handler = ItemChanged;
      if (handler != null)
        handler();
    }

    public virtual InfoGroupInfo* GetInfoPtr(InfoGroupInfo* p0)
    {
      return p0;
    }

    public virtual InfoItem* AcquireItemPtr(InfoItem* p0)
    {
      return p0;
    }

    public virtual CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* GetInfoItemIdent(CmnSys.ControlInf.UniqueInfoItemIdent_ById_t* p0)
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

}
