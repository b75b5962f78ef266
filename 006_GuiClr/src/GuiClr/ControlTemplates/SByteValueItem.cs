/*
 * Two display items that pair a label with a numeric value, one for signed bytes and one for
 * unsigned ints. Each item copies its value into a natively allocated cell of its own and returns
 * its label from ToString. Items sort by label rather than by value and carry a visibility flag
 * that starts true. Dispose forwards to a Dispose(bool) overload and suppresses finalization.
 */
using System;
using NativeHandles;

namespace GuiClr.ControlTemplates
{
  // ==========================================================================

  // ==========================================================================
  internal partial class SByteValueItem : IComparable<SByteValueItem>, IDisposable
  {
    public unsafe SByteValueItem(string pString, sbyte* value)
    {
      m_pString = pString;
      // The value is copied, so later changes to the caller's variable do not affect this item.
      sbyte* v = (sbyte*)Native.__new(sizeof(sbyte));
      // The copy is made only if the allocation returned a cell.
      if (v != null)
      {
        *v = *value;
      }
      m_pValue = v;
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

    public unsafe sbyte Value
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

    public virtual int CompareTo(SByteValueItem pOther)
    {
      // Items are ordered by label text, not by Value. For example, labels "10" and "9" sort "10"
      // first, because '1' comes before '9'.
      return string.Compare(ToString(), pOther.ToString());
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // -------------------
    private string m_pString;
    private unsafe sbyte* m_pValue;
    private bool m_bVisible;
  }

  // ==========================================================================
  internal partial class UIntValueItem : IComparable<UIntValueItem>, IDisposable
  {
    public unsafe UIntValueItem(string pString, uint* value)
    {
      m_pString = pString;
      // This is the same per-item native copy as in SByteValueItem, sized for a uint.
      uint* v = (uint*)Native.__new(sizeof(uint));
      if (v != null)
      {
        *v = *value;
      }
      m_pValue = v;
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

    public unsafe uint Value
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

    public virtual int CompareTo(UIntValueItem pOther)
    {
      // Comparison uses the labels, not the values, just as in SByteValueItem.
      return string.Compare(ToString(), pOther.ToString());
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // -------------------
    private string m_pString;
    private unsafe uint* m_pValue;
    private bool m_bVisible;
  }
}
