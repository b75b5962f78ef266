/*
 * Shows a drop-down-only list of text labels, each bound to a `Mode_t` value. `m_items` holds
 * every item ever added, while `Items` holds only the visible ones; `RebuildList_` copies between
 * them and restores the selection by value. Setting `SuppressUpdates` to true calls `BeginUpdate`
 * and makes every rebuild return early, and setting it to false calls `EndUpdate` and rebuilds
 * once, so batches of adds cost one rebuild. Disposal disposes each `MappedItem` and then empties
 * the master list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eagle;
using Mode_t = Dev.EntityInfoPtz.PtzPresetTour_t.Mode_t;

namespace GuiClr.ControlTemplates
{
  internal class MappedComboBox3 : ComboBox
  {
    /// <summary>
    /// Master list, in insertion order, including hidden items; `Items` is rebuilt from it and
    /// holds only items whose `Visible` is true.
    /// </summary>
    protected readonly List<MappedItem> m_items;
    private bool m_bSuppressUpdates;

    public string SelectedMappedValueString
    {
      get
      {
        int iIndex = SelectedIndex;
        if (iIndex >= 0 && iIndex < this.Items.Count) {
          MappedItem pItem = this.Items[iIndex] as MappedItem;
          if (pItem != null) {
            return pItem.ToString();
          }
        }
        return "";
      }
      // Renames the selected item rather than choosing another one, then rebuilds so the list
      // shows the new text; with nothing selected the value is ignored.
      set
      {

        int iIndex = SelectedIndex;
        if (iIndex >= 0 && iIndex < this.Items.Count) {
          MappedItem pItem = this.Items[iIndex] as MappedItem;
          if (pItem != null) {
            pItem.SetString(value);
            RebuildList_();
          }
        }
      }
    }

    public unsafe Mode_t SelectedMappedValue
    {
      get
      {
        int iIndex = SelectedIndex;
        if (iIndex >= 0 && iIndex < this.Items.Count) {
          MappedItem pItem = this.Items[iIndex] as MappedItem;
          if (pItem != null) {
            return pItem.Value;
          }
        }
        // Zero is returned when nothing is selected, so a caller cannot tell "no selection" from a
        // mode whose value is zero.
        return 0;
      }
      // Searches only the visible items and selects the first match; if none matches,
      // `SelectedIndex` is left as it was.
      set
      {
        for (int iIndex = 0; iIndex < this.Items.Count; iIndex++) {
          MappedItem pItem = this.Items[iIndex] as MappedItem;
          if (pItem != null) {
            Mode_t itemValue = pItem.Value;
            if (Equals_(&itemValue, &value)) {
              SelectedIndex = iIndex;
              return;
            }
          }
        }
      }
    }

    public bool SuppressUpdates
    {
      get
      {
        return m_bSuppressUpdates;
      }
      set
      {
        // Acting only on a real change keeps `BeginUpdate` and `EndUpdate` paired, so setting true
        // twice needs only one false to end the batch.
        if (m_bSuppressUpdates != value) {
          m_bSuppressUpdates = value;
          if (value) {
            BeginUpdate();
          }
          else {
            EndUpdate();
            RebuildList_();
          }
        }
      }
    }

    public MappedComboBox3()
    {
      m_items = new List<MappedItem>();
      m_bSuppressUpdates = false;
      bool ok = false;
      // If `Construct_` throws, the base control is disposed before the exception leaves the
      // constructor.
      try {
        Construct_();
        ok = true;
      }
      finally {
        if (!ok) base.Dispose(true);
      }
    }

    /// <summary>
    /// `MappedItem` copies the pointed-to value into its own storage, and the list is rebuilt
    /// unless updates are suppressed.
    /// </summary>
    public unsafe void AddMappedValue(string @string, Mode_t* value)
    {
      m_items.Add(new MappedItem(@string, value));
      RebuildList_();
    }

    private void Construct_()
    {
      DropDownStyle = ComboBoxStyle.DropDownList;
    }

    protected void RebuildList_()
    {
      if (m_bSuppressUpdates) return;

      {
        // The selection is remembered by value, not index, because hiding items shifts indices: a
        // value at index 2 with an earlier item now hidden is found again at index 1; if it is no
        // longer visible, the first item is chosen, and if nothing was selected before, nothing is
        // selected after.
        int previousState = this.SelectedIndex;
        Mode_t previousValue = default(Mode_t);
        if (previousState > -1) {
          previousValue = this.SelectedMappedValue;
        }
        Items.Clear();
        foreach (var pItem in m_items) {
          if (pItem.Visible) {
            Items.Add(pItem);
          }
        }
        if (previousState > -1) {
          this.SelectedMappedValue = previousValue;
          if (this.SelectedIndex == -1 && Items.Count > 0) {
            this.SelectedIndex = 0;
          }
        }
      }
    }

    private void Destruct_()
    {
      foreach (var pItem in m_items) {
        if (null != pItem) {
          pItem.Dispose();
        }
      }
      m_items.Clear();
    }

    private unsafe System.Boolean Equals_(Mode_t* first, Mode_t* second)
    {
      // Compares the first four bytes of each value as an `int`.
      return *((int*)first) == *((int*)second);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) {
        try {
          this.Destruct_();
        }
        finally {
          base.Dispose(true);
        }
      }
      else {
        try {
          this.Destruct_();
        }
        finally {
          base.Dispose(false);
        }
      }
    }
  }
}
