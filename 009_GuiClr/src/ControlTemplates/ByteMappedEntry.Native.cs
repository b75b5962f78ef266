namespace GuiClr.ControlTemplates
{
  partial class ByteMappedEntry
  {
    /// <summary>
    /// Frees the entry's copy of its value.
    /// </summary>
    unsafe private void Destruct_()
    {
      Module1.Free(m_pValue);
      m_pValue = null;
    }
  }
}
