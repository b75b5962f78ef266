/*
 * Shows alarm trigger types in a drop-down list. Every added item is kept in m_items, but only the
 * visible ones go into Items. RebuildList_ copies the visible items back in and restores the
 * selection by value, falling back to the first entry when the old value is gone. SuppressUpdates
 * lets callers batch changes into a single rebuild, and the items are disposed with the combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.Client.AlarmMgmt;

namespace GuiClr.ControlTemplates
{
  /// <summary>
  /// This combo box maps alarm trigger types to display strings.
  /// </summary>
  internal class AlarmTriggerComboBox : ComboBox
  {
    // Members //
    protected readonly List<AlarmTriggerTypeItem> m_items =
      new List<AlarmTriggerTypeItem>();
    private bool m_bSuppressUpdates = false;


    // Properties //
    public string SelectedMappedValueString
    {
      get
      {
        int iSelected = base.SelectedIndex;
        // With no selection, the getter returns an empty string and the setter does nothing.
        if(0 <= iSelected && iSelected < base.Items.Count)
          if(base.Items[iSelected] is AlarmTriggerTypeItem item)
            return item.ToString();
        return "";
      }
      set
      {
        int iSelected = base.SelectedIndex;
        if(0 <= iSelected && iSelected < base.Items.Count)
          if(base.Items[iSelected] is AlarmTriggerTypeItem item)
          {
            item.SetString(value);
            // The list is rebuilt so it shows the renamed text of the selected item.
            RebuildList_();
          }
      }
    }
    public unsafe AlarmTriggerType_t SelectedMappedValue
    {
      get
      {
        int iSelected = base.SelectedIndex;
        if(0 <= iSelected && iSelected < base.Items.Count)
          if(base.Items[iSelected] is AlarmTriggerTypeItem item)
            return item.Value;
        return default(AlarmTriggerType_t);
      }
      set
      {
        // Searches only the visible items and stops at the first equal value; if none matches, the
        // current selection is kept.
        for(int i = 0; i < base.Items.Count; ++i)
          if(base.Items[i] is AlarmTriggerTypeItem item)
          {
            AlarmTriggerType_t itemValue = item.Value;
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
        // Assigning the current value is ignored, so each BeginUpdate is paired with exactly one
        // EndUpdate and rebuild.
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

    // AlarmTriggerComboBox methods //
    protected void RebuildList_()
    {
      // Update members.
      if(!m_bSuppressUpdates)
      {
        AlarmTriggerType_t selected_value = default(AlarmTriggerType_t);
        int i_selected = base.SelectedIndex;
        // The value is read before Items.Clear, which drops the selection.
        if(i_selected > -1)
          selected_value = SelectedMappedValue;
        base.Items.Clear();
        foreach(AlarmTriggerTypeItem item in m_items)
          if (item.Visible)
            base.Items.Add(item);
        // A list that had no selection stays unselected. Example: with A, B and C visible and B
        // selected, hiding B and rebuilding finds no match. SelectedIndex stays -1, so the code
        // falls back to index 0, which is A.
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
    public AlarmTriggerComboBox()
    {
      bool bConstructed = false;
      try
      {
        Construct_();
        bConstructed = true;
      }
      finally
      {
        if(!bConstructed)
          base.Dispose(true);
      }
    }
    public unsafe void AddMappedValue(string pString,
      AlarmTriggerType_t* pValue)
    {
      // Items are appended in call order and duplicates are kept; setting SelectedMappedValue then
      // picks the first match.
      m_items.Add(new AlarmTriggerTypeItem(pString, pValue));
      RebuildList_();
    }
    private void Construct_()
    {
      // DropDownList allows choosing only the listed entries, not typing free text.
      base.DropDownStyle = ComboBoxStyle.DropDownList;
    }
    private void Destruct_()
    {
      // Runs on both Dispose paths and skips null entries.
      foreach(AlarmTriggerTypeItem item in m_items)
        if (item != null)
          item.Dispose();
      m_items.Clear();
    }
    private unsafe bool Equals_(AlarmTriggerType_t* first,
      AlarmTriggerType_t* second)
    {
      return *first == *second;
    }


  }
}
