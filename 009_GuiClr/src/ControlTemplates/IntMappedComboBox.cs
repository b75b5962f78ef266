/*
 * Presents a drop-down list whose entries each pair a display string with an int, so callers
 * select and read values instead of indexes. All added entries live in m_items, and only those
 * marked Visible are copied into the control's Items by RebuildList_. RebuildList_ then restores
 * the previous selection by value. SuppressUpdates wraps batches of changes in BeginUpdate and
 * EndUpdate and rebuilds once at the end. Dispose passes each entry to Module1.Delete before
 * disposing the base control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
  class IntMappedComboBox : ComboBox
  {
    /// <summary>
    /// Every entry, hidden or not, in the order added; the visible subset shown in Items is derived
    /// from it.
    /// </summary>
    protected readonly List<IntMappedEntry> m_items;
    private bool m_bSuppressUpdates;
    unsafe public IntMappedComboBox()
    {
      m_items = new List<IntMappedEntry>();
      m_bSuppressUpdates = false;
      try
      {
        Construct_();
      }
      catch
      {
        // A failure while setting up disposes the base control before rethrowing.
        base.Dispose(true);
        throw;
      }
    }

    unsafe public void AddMappedValue(String @string, int* value)
    {
      IntMappedEntry pItem =
        new IntMappedEntry(@string, value);
      // The rebuild makes the new entry appear at once unless updates are suppressed.
      m_items.Add(pItem);
      RebuildList_();
    }

    public List<String> ValuesStrings
    {
      get
      {
        // Inserting at i++ appends, so the result lists the visible entries' texts in the order
        // shown.
        int i = 0;
        List<String> pStringList =
          new List<String>(Items.Count);
        foreach (IntMappedEntry pItem in Items)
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
        // An index of -1 (no selection) fails the check and gives the empty string.
        int index = SelectedIndex;
        if (index >= 0 && index < Items.Count)
        {
          IntMappedEntry pItem = Items[index] as IntMappedEntry;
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
          IntMappedEntry pItem = Items[index] as IntMappedEntry;
          if (pItem != null)
          {
            // The entry object is renamed in place, and the rebuild re-adds entries so the control
            // displays the new text.
            pItem.SetString(value);
            RebuildList_();
          }
        }
      }
    }

    unsafe public int SelectedMappedValue
    {
      get
      {
        int index = SelectedIndex;
        if (index >= 0 && index < Items.Count)
        {
          IntMappedEntry pItem = Items[index] as IntMappedEntry;
          if (pItem != null)
          {
            return pItem.Value;
          }
        }
        // No selection also yields 0, which matches a selected entry mapped to 0; check
        // SelectedIndex to tell them apart.
        return 0;
      }
      set
      {
        // The first visible entry holding the value wins; if no entry matches, SelectedIndex stays
        // where it was.
        for (int index = 0; index < Items.Count; ++index)
        {
          IntMappedEntry pItem = Items[index] as IntMappedEntry;
          if (pItem != null)
          {
            int item_value = pItem.Value;
            if (Equals_(&item_value, &value))
            {
              SelectedIndex = index;
              return;
            }
          }
        }
      }
    }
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
        // Only a change does anything, so BeginUpdate and EndUpdate stay paired. Turning
        // suppression off ends the update and runs the deferred rebuild once.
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
      if (!m_bSuppressUpdates)
      {
        int selected_index = SelectedIndex;
        // The placeholder is replaced before use whenever an entry was selected.
        int selected_value = -1;
        if (selected_index > -1)
        {
          selected_value = SelectedMappedValue;
        }

        Items.Clear();
        foreach (IntMappedEntry pItem in m_items)
        {
          if (pItem.Visible)
          {
            Items.Add(pItem);
          }
        }

        // Restores by value, since indexes shift when entries are hidden. When the old value is no
        // longer visible, the emptied list left SelectedIndex at -1 and the first visible entry is
        // picked; a list with no selection keeps none.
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

    unsafe private void Construct_()
    {
      // Restricts the user to listed entries; no free text can be typed.
      DropDownStyle = ComboBoxStyle.DropDownList;
    }
    unsafe private void Destruct_()
    {
      // Every entry is passed to Module1.Delete, hidden ones too, and the list is then emptied so
      // none is handed over again.
      IntMappedEntry pItem = null;
      foreach (IntMappedEntry pItemEach in m_items)
      {
        pItem = pItemEach;
        Module1.Delete(ref pItem);
      }
      m_items.Clear();
    }
    /// <summary>
    /// Compares the ints the two pointers address: a local copy of an entry's value and the
    /// setter's value parameter.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    unsafe private bool Equals_(int* first, int* second)
    {
      return (*first == *second);
    }

    /// <summary>
    /// Entries are released before the base control in both paths; the finally disposes the base
    /// even if releasing an entry throws.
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
  }
}
