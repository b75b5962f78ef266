/*
 * Drop-down-list combo box that keeps every sbyte item in m_items and shows only the visible ones
 * in Items. RebuildList_ refills Items from m_items after each add, rename or clear, and it
 * carries the selection across by value, not by index. SuppressUpdates wraps a batch of changes in
 * BeginUpdate and EndUpdate and defers the rebuild until it is switched off. Items still in
 * m_items are disposed along with the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
    internal partial class SByteMappedValueComboBox : ComboBox
    {
        public SByteMappedValueComboBox()
        {
            m_items = new List<SByteValueItem>();
            m_bSuppressUpdates = false;
            bool constructed = false;
            try
            {
                // If Construct_ throws, the finally block disposes the base control before the
                // exception leaves the constructor.
                Construct_();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }
        private void Construct_()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
        private void Destruct_()
        {
            foreach (SByteValueItem pMovingValue in m_items)
            {
                if (pMovingValue != null)
                    pMovingValue.Dispose();
            }
            m_items.Clear();
        }
        protected override void Dispose(bool disposing)
        {
            // Both paths run Destruct_ first; the finally still disposes the base if an item's
            // Dispose throws.
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose(disposing);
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
        private unsafe bool Equals_(sbyte* first, sbyte* second)
        {
            return *first == *second;
        }
        public string SelectedMappedValueString
        {
            get
            {
                // Returns an empty string when nothing is selected or the selected entry is not an
                // SByteValueItem.
                int nSelectedIndex = SelectedIndex;
                if (nSelectedIndex >= 0 && nSelectedIndex < Items.Count)
                {
                    SByteValueItem pSelectedItem = Items[nSelectedIndex] as SByteValueItem;
                    if (pSelectedItem != null)
                    {
                        return pSelectedItem.ToString();
                    }
                }
                return "";
            }
            set
            {
                int nSelectedIndex = SelectedIndex;
                if (nSelectedIndex >= 0 && nSelectedIndex < Items.Count)
                {
                    SByteValueItem pSelectedItem = (Items[nSelectedIndex] as SByteValueItem);
                    if (pSelectedItem != null)
                    {
                        // Renames the selected item, then rebuilds so the visible items are
                        // re-added and the selection is restored by value; with no selection
                        // nothing happens.
                        pSelectedItem.SetString(value);
                        RebuildList_();
                    }
                }
            }
        }
        public sbyte SelectedMappedValue
        {
            get
            {
                int nSelectedIndex = SelectedIndex;
                if(nSelectedIndex >= 0 && nSelectedIndex < Items.Count)
                {
                    SByteValueItem pSelectedItem = Items[nSelectedIndex] as SByteValueItem;
                    if (pSelectedItem != null)
                    {
                        return pSelectedItem.Value;
                    }
                }
                // 0 also comes back when nothing is selected, so check SelectedIndex before
                // reading 0 as a real item value.
                return 0;
            }
            // Selects the first visible item with this value; when nothing matches, the current
            // selection is kept (as UInt32MappedValueComboBox).
            set
            {
                for (int nIndex = 0; nIndex < Items.Count; ++nIndex)
                {
                    SByteValueItem pItem = Items[nIndex] as SByteValueItem;
                    if (pItem != null && pItem.Value == value)
                    {
                        SelectedIndex = nIndex;
                        return;
                    }
                }
            }
        }
        public unsafe void AddMappedValue(string @string, sbyte* value)
        {
            // Duplicate values are allowed, and the value setter then picks the first visible one;
            // while SuppressUpdates is on, the rebuild waits.
            m_items.Add(new SByteValueItem(@string, value));
            RebuildList_();
        }
        protected void RebuildList_()
        {
            if (!m_bSuppressUpdates)
            {
                SByteValueItem pMovingValue;
                sbyte pSelectedValue = 0;
                int nSelectedIndex = SelectedIndex;
                if (nSelectedIndex > -1)
                {
                    pSelectedValue = SelectedMappedValue;
                }
                // Clearing Items resets SelectedIndex to -1, which is why the value was saved
                // above.
                Items.Clear();
                foreach (SByteValueItem pIterator in m_items)
                {
                    pMovingValue = pIterator;
                    if (pMovingValue.Visible)
                    {
                        Items.Add(pMovingValue);
                    }
                }
                if (nSelectedIndex > -1)
                {
                    // Example: visible values 1 and 3 with 3 selected. If 3 is hidden, Items
                    // becomes [1], the setter finds no match and the index stays -1, so index 0
                    // (value 1) is chosen.
                    SelectedMappedValue = pSelectedValue;
                    if (SelectedIndex == -1 && Items.Count > 0)
                        SelectedIndex = 0;
                }
            }
        }
        public void Clear()
        {
            // Leaves the box with no items and no selection.
            m_items.Clear();
            RebuildList_();
        }
        private bool m_bSuppressUpdates;
        /// <summary>
        /// Every item, visible or hidden, in insertion order; derived controls read it directly.
        /// </summary>
        protected readonly List<SByteValueItem> m_items;
        public bool SuppressUpdates
        {
            get
            {
                return m_bSuppressUpdates;
            }
            set
            {
                // Repeating the current value does nothing, so BeginUpdate and EndUpdate stay
                // paired.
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
                        // EndUpdate runs first, then a single rebuild applies every add and rename
                        // made while suppressed.
                        RebuildList_();
                    }
                }
            }
        }
    }
}
