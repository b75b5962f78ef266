using System;

namespace GuiClr.ControlTemplates
{
  // The items of ComboBoxT.cs's two mapped combo boxes (no file defines them), as their siblings
  // SByteValueItem and UIntValueItem in SByteValueItem.cs: a label and a copy of the mapped value in a
  // native block, visible unless hidden, ordered by label; Dispose frees the copy once.

  // ==========================================================================
  internal partial class BoolMappedItem : IComparable<BoolMappedItem>, IDisposable
  {
    public unsafe BoolMappedItem(string pString, bool* value)
    {
      m_pString = pString;
      bool* v = (bool*)Native.__new(sizeof(bool));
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

    public unsafe bool Value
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

    public virtual int CompareTo(BoolMappedItem pOther)
    {
      return string.Compare(ToString(), pOther.ToString());
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual unsafe void Dispose(bool disposing)
    {
      Module1.FreeAuto(ref m_pValue);
    }

    // -------------------
    private string m_pString;
    private unsafe bool* m_pValue;
    private bool m_bVisible;
  }

  // ==========================================================================
  internal partial class NativeMappedItem : IComparable<NativeMappedItem>, IDisposable
  {
    /// <summary>
    /// The native value is copy-assigned into a zeroed block of its own (PackedValue.AssignValue).
    /// </summary>
    public unsafe NativeMappedItem(string pString, std.PackedValue* value)
    {
      m_pString = pString;
      std.PackedValue* v = (std.PackedValue*)Native.__new(sizeof(std.PackedValue));
      if (v != null)
      {
        std.PackedValue.AssignValue(v, value);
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

    public unsafe std.PackedValue* Value
    {
      get
      {
        return m_pValue;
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

    public virtual int CompareTo(NativeMappedItem pOther)
    {
      return string.Compare(ToString(), pOther.ToString());
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The copy's own contents are destroyed (PackedValue.DestroyValue) before its block is freed.
    /// </summary>
    protected virtual unsafe void Dispose(bool disposing)
    {
      if (m_pValue != null)
      {
        std.PackedValue.DestroyValue(m_pValue);
      }
      Module1.FreeAuto(ref m_pValue);
    }

    // -------------------
    private string m_pString;
    private unsafe std.PackedValue* m_pValue;
    private bool m_bVisible;
  }
}
