/*
 * Drop-down-list combo boxes map display strings to values reached through pointers. Each keeps a
 * master list m_items of mapped items. The visible ones are copied into Items, in list order,
 * whenever the list is rebuilt. Adding, renaming or sorting entries triggers a rebuild, unless
 * SuppressUpdates is set. Clearing SuppressUpdates performs the single deferred rebuild. Disposing
 * the box disposes every mapped item and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
  // ComboBox <--> T mapping, using Bool pointers
  internal partial class BoolMappedComboBox : ComboBox
  {
    /// <summary>
    /// m_items must exist before Construct_ or any add, since every rebuild iterates it.
    /// </summary>
    public BoolMappedComboBox()
    {
      m_items = new List<BoolMappedItem>();
      Construct_();
    }
    /// <summary>
    /// Both branches run Destruct_ first and then base.Dispose with the same flag. The finally
    /// block ensures the base ComboBox is disposed even if an item's Dispose throws.
    /// </summary>
    protected override void Dispose(bool b)
    {
      if (b)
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
    /// <summary>
    /// Each call rebuilds Items at once; set SuppressUpdates first when adding many values so only
    /// one rebuild happens.
    /// </summary>
    public unsafe void AddMappedValue(String @string, bool* value)
    {
      m_items.Add(new BoolMappedItem(@string, value));
      RebuildList_();
    } // AddMappedValue
    
    public String SelectedMappedValueString
    {
      get
      {
        // With no selection or a selected entry that is not a BoolMappedItem, the getter falls
        // through to an empty string.
        int sel = SelectedIndex;
        if (sel >= 0 && sel < Items.Count)
        {
          BoolMappedItem pBoolMappedItem = Items[sel] as BoolMappedItem;
          if (pBoolMappedItem != null)
            return pBoolMappedItem.ToString();
        }
        return "";
      }
      // Renames only the currently selected item, then rebuilds so the new text shows. With no
      // selection, the setter does nothing.
      set
      {
        int sel = SelectedIndex;
        if (sel >= 0 && sel < Items.Count)
        {
          BoolMappedItem pBoolMappedItem = Items[sel] as BoolMappedItem;
          if (pBoolMappedItem != null)
          {
            pBoolMappedItem.SetString(value);
            RebuildList_();
          }
        }
      }
    }

    public bool SelectedMappedValue
    {
      get
      {
        int sel = SelectedIndex;
        if (sel >= 0 && sel < Items.Count)
        {
          BoolMappedItem pBoolMappedItem = Items[sel] as BoolMappedItem;
          if (pBoolMappedItem != null)
            return pBoolMappedItem.Value;
        }
        // No selection also yields false, so callers cannot tell it apart from a selected item
        // mapped to false.
        return false;
      }
      // Selects the first visible item with this value; when nothing matches, the current
      // selection is kept (as UInt32MappedValueComboBox).
      set
      {
        for (int nIndex = 0; nIndex < Items.Count; ++nIndex)
        {
          BoolMappedItem pBoolMappedItem = Items[nIndex] as BoolMappedItem;
          if (pBoolMappedItem != null && pBoolMappedItem.Value == value)
          {
            SelectedIndex = nIndex;
            return;
          }
        }
      }
    } // SelectedMappedValue

    public bool SuppressUpdates
    {
      get
      {
        return m_bSuppressUpdates;
      }
      // BeginUpdate and EndUpdate run only on an actual change, so repeated assignments of the
      // same value never unbalance them. Example: set true, add three values (Items untouched),
      // set false → EndUpdate and one rebuild showing all three.
      set
      {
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

    private void Construct_()
    {
      DropDownStyle = ComboBoxStyle.DropDownList;
    } // Construct_

    /// <summary>
    /// The selection is restored by value, not index, because Clear resets SelectedIndex to -1.
    /// Example: items A(true), B(false), C(true) with B selected, then B hidden; bOldValue is
    /// false, no visible item matches, so index 0 (A) is chosen. With two items of equal value, the
    /// first visible one wins even if the second was selected.
    /// </summary>
    protected void RebuildList_()
    {
      if (!m_bSuppressUpdates)
      {
        // Ensure the same value is selected afterwards
        int sel = SelectedIndex;
        // Only read when sel > -1, so the initial value never reaches the setter.
        bool bOldValue=false; // It's as good as any arbitrary value
        if (sel > -1)
          bOldValue = SelectedMappedValue;
        Items.Clear();
        foreach (BoolMappedItem pBoolMappedItem in m_items)
        {
          if (pBoolMappedItem.Visible)
            Items.Add(pBoolMappedItem);
        }
        if (sel > -1)
        {
          SelectedMappedValue = bOldValue;
          if (SelectedIndex==-1 && Items.Count>0)
            SelectedIndex = 0; // At least one item's value should be shown
        }
      }
    } // RebuildList_

    /// <summary>
    /// Disposes each non-null item and then empties the master list, so a later rebuild would show
    /// nothing.
    /// </summary>
    private void Destruct_()
    {
      foreach (BoolMappedItem pBoolMappedItem in m_items)
      {
        if (pBoolMappedItem!=null)
          ((IDisposable)pBoolMappedItem).Dispose();
      }
      m_items.Clear();
    } // Destruct_

    /// <summary>
    /// Compares the pointed-to values, not the addresses; both pointers must be valid.
    /// </summary>
    private unsafe bool Equals_(bool* first, bool* second)
    {
      return *first==*second;
    } // Equals_

    /// <summary>
    /// For booleans the closest value is an exact match; when none is visible, the selection stays
    /// as it was.
    /// </summary>
    private unsafe void SelectClosestValue_(bool* value)
    {
      SelectedMappedValue = *value;
    }

    /// <summary>
    /// Master list including hidden items; the reference is readonly but its contents change on
    /// every add and on disposal.
    /// </summary>
    protected readonly List<BoolMappedItem> m_items;
    private bool m_bSuppressUpdates;
  }; // class BoolMappedComboBox



  // ComboBox <--> T mapping, using std::v pointers
  internal partial class NativeMappedComboBox : ComboBox
  {
    public NativeMappedComboBox()
    {
      m_items = new List<NativeMappedItem>();
      Construct_();
    }
    protected override void Dispose(bool b)
    {
      if (b)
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
    public unsafe void AddMappedValue(String @string, std.PackedValue* value)
    {
      m_items.Add(new NativeMappedItem(@string, value));
      RebuildList_();
    } // AddMappedValue
    /// <summary>
    /// Inserting at index 0 makes the entry show first among visible items, until Sort reorders the
    /// list.
    /// </summary>
    public unsafe void AddMappedValueAtBeginning(String @string, std.PackedValue* value)
    {
      m_items.Insert(0, new NativeMappedItem(@string, value));
      RebuildList_();
    } // AddMappedValueAtBeginning

    public String SelectedMappedValueString
    {
      get
      {
        int sel = SelectedIndex;
        if (sel >= 0 && sel < Items.Count)
        {
          NativeMappedItem pNativeMappedItem = Items[sel] as NativeMappedItem;
          if (pNativeMappedItem != null)
            return pNativeMappedItem.ToString();
        }
        return "";
      }
      set
      {
        int sel = SelectedIndex;
        if (sel >= 0 && sel < Items.Count)
        {
          NativeMappedItem pNativeMappedItem = Items[sel] as NativeMappedItem;
          if (pNativeMappedItem != null)
          {
            pNativeMappedItem.SetString(value);
            RebuildList_();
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
      // Same pairing as the Bool variant: BeginUpdate on setting, EndUpdate plus one rebuild on
      // clearing, nothing when unchanged.
      set
      {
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

    /// <summary>
    /// List.Sort uses the default comparer, which throws InvalidOperationException unless
    /// NativeMappedItem is comparable. RebuildList_ then refreshes Items in the new order.
    /// </summary>
    public void Sort()
    {
      m_items.Sort();
      RebuildList_();
    }

    private void Construct_()
    {
      DropDownStyle = ComboBoxStyle.DropDownList;
    } // Construct_

    /// <summary>
    /// Same teardown as the Bool variant: dispose each non-null item, then clear.
    /// </summary>
    private void Destruct_()
    {
      foreach (NativeMappedItem pNativeMappedItem in m_items)
      {
        if (pNativeMappedItem!=null)
          ((IDisposable)pNativeMappedItem).Dispose();
      }
      m_items.Clear();
    } // Destruct_

    /// <summary>
    /// Uses PackedValue's == operator on the dereferenced values, so two different addresses
    /// holding equal values compare equal.
    /// </summary>
    private unsafe bool Equals_(std.PackedValue* first, std.PackedValue* second)
    {
      return *first==*second;
    } // Equals_

    protected readonly List<NativeMappedItem> m_items;
    private bool m_bSuppressUpdates;
  }; // class NativeMappedComboBox
} // namespace GuiClr.ControlTemplates
