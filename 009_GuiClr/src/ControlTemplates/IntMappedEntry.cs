using System;

namespace GuiClr.ControlTemplates
{
  /// <summary>
  /// An entry of an IntMappedComboBox: its text and the int it stands for (kept in memory of its
  /// own, as ByteMappedEntry keeps its byte), and whether the list shows it.
  /// </summary>
  class IntMappedEntry : IComparable<IntMappedEntry>, IDisposable
  {
    private String m_pString;
    unsafe private int* m_pValue;
    private bool m_bVisible;

    unsafe public IntMappedEntry(String pString, int* value)
    {
      m_pString = pString;
      m_pValue = Module1.New<int>(*value);
      m_bVisible = true;
    }

    unsafe public int Value
    {
      get { return *m_pValue; }
    }

    public bool Visible
    {
      get { return m_bVisible; }
      set { m_bVisible = value; }
    }

    public override String ToString()
    {
      return m_pString;
    }

    public void SetString(String pNewString)
    {
      m_pString = pNewString;
    }

    public virtual int CompareTo(IntMappedEntry pOther)
    {
      return String.Compare(this.ToString(), pOther.ToString());
    }

    unsafe public void Dispose()
    {
      Module1.Free(m_pValue);
      m_pValue = null;
    }
  }
}
