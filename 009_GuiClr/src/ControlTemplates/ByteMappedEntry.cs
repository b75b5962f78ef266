/*
 * Holds one combo box entry: the text shown, returned by ToString and replaceable with SetString,
 * and a byte held behind the pointer that Module1.New returns, read through Value. Visible decides
 * whether the owning combo box lists the entry. CompareTo orders entries by their text.
 */
using System;

namespace GuiClr.ControlTemplates
{
  partial class ByteMappedEntry :
      IComparable<ByteMappedEntry>,
      IDisposable
  {
    private String m_pString;
    unsafe private byte* m_pValue;
    private bool m_bVisible;
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Destruct_();
      }
      else
      {
        Destruct_();
      }
    }
    public void Dispose()
    {
      // call the more specialized "do-everything" function //
      Dispose(true);
      // Tells the runtime not to finalize an entry that has already been released.
      GC.SuppressFinalize(this);
    }
    public override String ToString()
    {
      return m_pString;
    }
    public void SetString(String pNewString)
    {
      m_pString = pNewString;
    }
    unsafe public byte Value
    {
      get
      {
        return *m_pValue;
      }
    }
    public bool Visible
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return m_bVisible;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        m_bVisible = value;
      }
    }

    unsafe public ByteMappedEntry(String pString, byte* value)
    {
      m_pString = pString;
      // The caller's byte is dereferenced once here, so the entry does not keep the caller's
      // pointer.
      m_pValue =
        Module1.New<byte>(*value);
      m_bVisible = true;
    }
    public virtual int CompareTo(ByteMappedEntry pOther)
    {
      // Uses the culture-sensitive String.Compare on the texts; a null text sorts before any
      // other.
      return String.Compare(this.ToString(), pOther.ToString());
    }
  }
}
