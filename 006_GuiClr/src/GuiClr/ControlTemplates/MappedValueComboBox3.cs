/*
 * Shows find types in a drop-down list, built like the alarm trigger combo box. m_items holds
 * every added MappedValueItem5, Items holds only the visible ones, and RebuildList_ re-syncs the
 * two while keeping the selection by value. Each MappedValueItem5 pairs a display string with its
 * own unmanaged copy of the value, so the pointer given to AddMappedValue is read only during the
 * call. Items compare by their display text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GuiClr.Client;
using GuiClr.Client.ConnectionMgmt;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
  /// <summary>
  /// This combo box maps find type values to display strings.
  /// </summary>
  internal class MappedValueComboBox3 : ComboBox
  {
    // Members //
    protected readonly List<MappedValueItem5> m_items =
      new List<MappedValueItem5>();
    private bool m_bSuppressUpdates = false;


    // Properties //
    public string SelectedMappedValueString
    {
      get
      {
        int iSelected = base.SelectedIndex;
        if(0 <= iSelected && iSelected < base.Items.Count)
          if(base.Items[iSelected] is MappedValueItem5 item)
            return item.ToString();
        return "";
      }
      set
      {
        int iSelected = base.SelectedIndex;
        if(0 <= iSelected && iSelected < base.Items.Count)
          if(base.Items[iSelected] is MappedValueItem5 item)
          {
            // SetString changes only the item's text; the rebuild makes the list show it.
            item.SetString(value);
            RebuildList_();
          }
      }
    }
    public unsafe FindType_t SelectedMappedValue
    {
      get
      {
        int iSelected = base.SelectedIndex;
        if(0 <= iSelected && iSelected < base.Items.Count)
          if(base.Items[iSelected] is MappedValueItem5 item)
            return item.Value;
        return default(FindType_t);
      }
      set
      {
        // The first visible item with an equal value wins; if none matches, SelectedIndex is left
        // unchanged.
        for(int i = 0; i < base.Items.Count; ++i)
          if(base.Items[i] is MappedValueItem5 item)
          {
            FindType_t itemValue = item.Value;
            if(Equals_(&itemValue, &value))
            {
              base.SelectedIndex = i;
              return;
            }
          }
      }
    }
    public bool SuppressUpdates
    {
      get { return m_bSuppressUpdates; }
      set
      {
        // Assigning the current value is ignored, which keeps BeginUpdate and EndUpdate paired.
        // Turning suppression off rebuilds once for all the batched changes.
        if(m_bSuppressUpdates != value)
        {
          m_bSuppressUpdates = value;
          if(value)
            base.BeginUpdate();
          else
          {
            base.EndUpdate();
            RebuildList_();
          }
        }
      }
    }

    // MappedValueComboBox3 methods //
    protected void RebuildList_()
    {
      // Update members.
      if(!m_bSuppressUpdates)
      {
        FindType_t selected_value = default(FindType_t);
        // Captured before Items.Clear resets the selection.
        int i_selected = base.SelectedIndex;
        if(i_selected > -1)
          selected_value = SelectedMappedValue;
        base.Items.Clear();
        foreach(MappedValueItem5 item in m_items)
          if (item.Visible)
            base.Items.Add(item);
        // Only a list that had a selection gets one back: the old value if it is still visible,
        // otherwise index 0. Example: with items X and Y and Y selected, hiding Y leaves only X,
        // so the value search fails and X is selected.
        if(i_selected > -1)
        {
          SelectedMappedValue = selected_value;
          if(base.SelectedIndex == -1 && base.Items.Count > 0)
            base.SelectedIndex = 0;
        }
      }
    }

    // Class methods //
    protected override void Dispose(bool b)
    {
      if(b)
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
    public MappedValueComboBox3()
    {
      bool bConstructed = false;
      try
      {
        Construct_();
        bConstructed = true;
      }
      finally
      {
        // If Construct_ throws, the base is disposed before the exception propagates.
        if(!bConstructed)
          base.Dispose(true);
      }
    }
    public unsafe void AddMappedValue(string pString,
      FindType_t* pValue)
    {
      m_items.Add(new MappedValueItem5(pString, pValue));
      RebuildList_();
    }
    private void Construct_()
    {
      base.DropDownStyle = ComboBoxStyle.DropDownList;
    }
    private void Destruct_()
    {
      foreach(MappedValueItem5 item in m_items)
        item?.Dispose();
      m_items.Clear();
    }
    private unsafe bool Equals_(FindType_t* first,
      FindType_t* second)
    {
      return *first == *second;
    }


  }

  /// <summary>
  /// This class maps a find type value to a UI string.
  /// </summary>
  internal partial class MappedValueItem5: IComparable<MappedValueItem5>, IDisposable
  {
    // Members //
    private string m_pString;
    private unsafe FindType_t* m_pValue;
    private bool m_bVisible;


    // Properties //
    public override string ToString() { return m_pString; }
    /// <summary>
    /// Reads through the unmanaged copy made in the constructor.
    /// </summary>
    public unsafe FindType_t Value { get { return *m_pValue; } }
    public bool Visible
    {
      get { return m_bVisible; }
      set { m_bVisible = value; }
    }

    // IComparable<MappedValueItem5> methods //
    public virtual int CompareTo(MappedValueItem5 pOther)
    {
      // Orders items by display string using string.Compare, which is culture-sensitive.
      return string.Compare(ToString(), pOther.ToString());
    }

    // IDisposable methods //
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    // Class methods //
    public unsafe MappedValueItem5(string pString,
      FindType_t* value)
    {
      m_pString = pString;
      // Copies the caller's value into a 4-byte unmanaged block owned by the item, so later writes
      // through the caller's pointer do not change it.
      FindType_t* ptr = (FindType_t*)Marshal.AllocHGlobal(4).ToPointer();
      if(ptr != null)
        *ptr = *value;
      m_pValue = ptr;
      // New items stay visible until Visible is set to false.
      m_bVisible = true;
    }
    public void SetString(string pNewString)
    {
      m_pString = pNewString;
    }
  }
}
