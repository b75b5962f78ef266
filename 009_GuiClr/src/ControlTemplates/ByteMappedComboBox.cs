/*
 * Presents a drop-down list whose entries each pair a display string with a byte, so callers pick
 * and read bytes instead of indexes. Every added entry stays in m_items, and the control's Items
 * holds only the entries whose Visible flag is set. RebuildList_ copies the visible entries across
 * again and reselects the previously selected byte. SuppressUpdates brackets a batch of changes
 * with BeginUpdate and EndUpdate and rebuilds once when it is released. Disposal passes each entry
 * to Module1.Delete before the base control is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
  class ByteMappedComboBox : ComboBox
  {
    /// <summary>
    /// Master list of every entry in insertion order, hidden ones included; Items is refilled from
    /// it on each rebuild.
    /// </summary>
    protected readonly List<ByteMappedEntry> m_items;
    /// <summary>
    /// Both paths release the entries through Destruct_ first, and the finally still disposes the
    /// base ComboBox if releasing an entry throws.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          Destruct_();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        try
        {
          Destruct_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }
    public List<String> ValuesStrings
    {
      get
      {
        // Inserting at the running index i appends, so position n of the result holds the text of
        // Items[n], the visible entries in display order.
        int i = 0;
        List<String> pStringList =
          new List<String>(Items.Count);
        foreach (ByteMappedEntry pItem in Items)
        {
          pStringList.Insert(i++, pItem.ToString());
        }
        return pStringList;
      }
    }
    public String SelectedMappedValueString
    {
      get
      {
        // With nothing selected, SelectedIndex is -1, which fails the range check, so the empty
        // string is returned.
        int index = SelectedIndex;
        if (index >= 0 && index < Items.Count)
        {
          ByteMappedEntry pItem = Items[index] as ByteMappedEntry;
          if (pItem != null)
          {
            return pItem.ToString();
          }
        }
        return "";
      }
      set
      {
        int index = SelectedIndex;
        if (index >= 0 && index < Items.Count)
        {
          ByteMappedEntry pItem = Items[index] as ByteMappedEntry;
          if (pItem != null)
          {
            // Renames the entry object itself, so m_items sees the change too; the rebuild re-adds
            // the entries so the control shows the new text, or waits for SuppressUpdates to be
            // released.
            pItem.SetString(value);
            RebuildList_();
          }
        }
      }
    }
    unsafe public byte SelectedMappedValue
    {
      get
      {
        int index = SelectedIndex;
        if (index >= 0 && index < Items.Count)
        {
          ByteMappedEntry pItem = Items[index] as ByteMappedEntry;
          if (pItem != null)
          {
            return pItem.Value;
          }
        }
        // Also returned when nothing is selected, so that case looks the same as a selected entry
        // whose byte is 0 unless SelectedIndex is checked.
        return 0;
      }
      set
      {
        // Searches only the visible entries and selects the first one holding the byte, so among
        // duplicates the earliest wins; with no match the selection is left as it was.
        for (int index = 0; index < Items.Count; ++index)
        {
          ByteMappedEntry pItem = Items[index] as ByteMappedEntry;
          if (pItem != null)
          {
            byte item_value = pItem.Value;
            if (Equals_(&item_value, &value))
            {
              SelectedIndex = index;
              return;
            }
          }
        }
      }
    }
    private bool m_bSuppressUpdates;
    public bool SuppressUpdates
    {
      [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      get
      {
        return m_bSuppressUpdates;
      }
      [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      set
      {
        // Acts only on a real change, which keeps BeginUpdate and EndUpdate paired. Releasing
        // suppression ends the update and applies everything added or renamed meanwhile in one
        // rebuild.
        if (m_bSuppressUpdates != value)
        {
          m_bSuppressUpdates = value;
          if (value)
          {
            BeginUpdate();
          }
          else
          {
            EndUpdate();
            RebuildList_();
          }
        }
      }
    }
    protected void RebuildList_()
    {
      // While updates are suppressed nothing happens here; the rebuild runs when SuppressUpdates
      // is turned off.
      if (!m_bSuppressUpdates)
      {
        // The byte is read before Items.Clear, because clearing drops the selection.
        int selected_index = SelectedIndex;
        byte selected_value = 0;
        if (selected_index > -1)
        {
          selected_value = SelectedMappedValue;
        }

        Items.Clear();
        foreach (ByteMappedEntry pItem in m_items)
        {
          if (pItem.Visible)
          {
            Items.Add(pItem);
          }
        }

        // Reselects by value, because hiding entries shifts positions. If the old byte is now
        // hidden, no match is found and SelectedIndex is still -1 from the clear, so the first
        // visible entry is chosen. For example, selected byte 3 hidden with bytes 1 and 2 visible
        // selects 1.
        if (selected_index > -1)
        {
          SelectedMappedValue = selected_value;
          if (SelectedIndex == -1 && Items.Count > 0)
          {
            SelectedIndex = 0;
          }
        }
      }
    }
    /// <summary>
    /// Hands every entry, hidden ones included, to Module1.Delete, then empties the master list so
    /// nothing is handed over twice.
    /// </summary>
    unsafe private void Destruct_()
    {
      ByteMappedEntry pItem = null;
      foreach (ByteMappedEntry pItemEach in m_items)
      {
        pItem = pItemEach;
        Module1.Delete(ref pItem);
      }
      m_items.Clear();
    }
    /// <summary>
    /// Compares the two bytes pointed at: a local copy of an entry's value and the setter's value
    /// parameter.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    unsafe private bool Equals_(byte* first, byte* second)
    {
      return (*first == *second);
    }
    unsafe public ByteMappedComboBox()
    {
      m_items = new List<ByteMappedEntry>();
      m_bSuppressUpdates = false;
      try
      {
        Construct_();
      }
      catch
      {
        // If setup throws, the half-built control is disposed before the exception propagates.
        base.Dispose(true);
        throw;
      }
    }
    unsafe public void AddMappedValue(String @string, byte* value)
    {
      // The entry reads the byte at once through Module1.New, so the pointer only has to be valid
      // during this call.
      ByteMappedEntry pItem = new ByteMappedEntry(@string, value);
      m_items.Add(pItem);
      RebuildList_();
    }

    unsafe private void Construct_()
    {
      // DropDownList lets the user choose only listed entries and never type free text.
      DropDownStyle = ComboBoxStyle.DropDownList;
    }
  }
}
