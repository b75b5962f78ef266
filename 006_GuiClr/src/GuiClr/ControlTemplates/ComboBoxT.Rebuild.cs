namespace GuiClr.ControlTemplates
{
  internal partial class NativeMappedComboBox
  {
    /// <summary>
    /// Repopulates Items from the visible entries, as BoolMappedComboBox does: while updates are
    /// suppressed nothing changes; the entry selected before stays selected if it is still shown,
    /// else the first entry is (none when the list is empty).
    /// </summary>
    protected void RebuildList_()
    {
      if (!m_bSuppressUpdates)
      {
        int sel = SelectedIndex;
        object pOldItem = null;
        if (sel > -1 && sel < Items.Count)
          pOldItem = Items[sel];
        Items.Clear();
        foreach (NativeMappedItem pNativeMappedItem in m_items)
        {
          if (pNativeMappedItem.Visible)
            Items.Add(pNativeMappedItem);
        }
        if (sel > -1)
        {
          SelectedIndex = pOldItem != null ? Items.IndexOf(pOldItem) : -1;
          if (SelectedIndex == -1 && Items.Count > 0)
            SelectedIndex = 0;
        }
      }
    } // RebuildList_
  }
}
