/*
 * Pairs a display label with a `Mode_t` copied into separately allocated storage, plus a
 * visibility flag that the combo box reads when it rebuilds its visible list. Items sort by their
 * labels.
 */
using System;
using Mode_t = Dev.EntityInfoPtz.PtzPresetTour_t.Mode_t;

namespace GuiClr.ControlTemplates
{
  internal partial class MappedItem : IComparable<MappedItem>, IDisposable
  {
    private string m_pString;
    private unsafe Mode_t* m_pValue;
    private bool m_bVisible;

    public unsafe MappedItem(string pString, Mode_t* value)
    {
      m_pString = pString;
      // The copy lets the item keep its value after the caller's pointer is gone; the copy is only
      // made when allocation returns non-null.
      Mode_t* pCopy = (Mode_t*)global::Module1.@new(4UL);
      if (pCopy != null) {
        *pCopy = *value;
      }
      m_pValue = pCopy;
      m_bVisible = true;
    }

    public override string ToString()
    {
      return m_pString;
    }

    public void SetString(string pNewString)
    {
      m_pString = pNewString;
    }

    public unsafe Mode_t Value
    {
      get
      {
        return *m_pValue;
      }
    }

    public bool Visible
    {
      get
      {
        return m_bVisible;
      }
      set
      {
        m_bVisible = value;
      }
    }

    public virtual int CompareTo(MappedItem pOther)
    {
      // Orders items by label using the culture-sensitive `string.Compare`.
      return string.Compare(ToString(), pOther.ToString());
    }

    public void Dispose()
    {
      // Suppressing finalization after the explicit `Dispose(true)` keeps the storage from being
      // released a second time by a finalizer.
      Dispose(true);
      GC.SuppressFinalize(this);
    }
  }
}
