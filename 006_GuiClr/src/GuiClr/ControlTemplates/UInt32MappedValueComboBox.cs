/*
 * Combo box in drop-down-list style whose master list m_items holds every uint item; only the
 * visible ones are copied into Items. Each add or rename triggers RebuildList_, which restores the
 * previous selection by its value and falls back to the first item when that value is gone.
 * SuppressUpdates pauses both painting and rebuilding for a batch of changes. The box owns the
 * items, and Destruct_ disposes them when the box is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
    internal partial class UInt32MappedValueComboBox : ComboBox
    {
        public UInt32MappedValueComboBox()
        {
            m_items = new List<UIntValueItem>();
            m_bSuppressUpdates = false;
            bool constructed = false;
            try
            {
                // A throw from Construct_ leaves constructed false, so the base control is
                // disposed before the exception propagates.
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
            foreach (UIntValueItem pMovingValue in m_items)
            {
                if (pMovingValue != null)
                    pMovingValue.Dispose();
            }
            m_items.Clear();
        }
        /// <summary>
        /// Destruct_ runs on both paths before the base disposal, which sits in finally so it still
        /// happens if disposing an item throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        private unsafe bool Equals_(uint* first, uint* second)
        {
            return *first == *second;
        }
        public string SelectedMappedValueString
        {
            get
            {
                int nSelectedIndex = SelectedIndex;
                if (nSelectedIndex >= 0 && nSelectedIndex < Items.Count)
                {
                    UIntValueItem pSelectedItem = Items[nSelectedIndex] as UIntValueItem;
                    if (pSelectedItem != null)
                    {
                        return pSelectedItem.ToString();
                    }
                }
                return "";
            }
            set
            {
                // With no selection the setter is a no-op; otherwise the item is renamed and the
                // list rebuilt, so the new text appears with the same value selected.
                int nSelectedIndex = SelectedIndex;
                if (nSelectedIndex >= 0 && nSelectedIndex < Items.Count)
                {
                    UIntValueItem pSelectedItem = (Items[nSelectedIndex] as UIntValueItem);
                    if (pSelectedItem != null)
                    {
                        pSelectedItem.SetString(value);
                        RebuildList_();
                    }
                }
            }
        }
        public uint SelectedMappedValue
        {
            get
            {
                int nSelectedIndex = SelectedIndex;
                if(nSelectedIndex >= 0 && nSelectedIndex < Items.Count)
                {
                    UIntValueItem pSelectedItem = Items[nSelectedIndex] as UIntValueItem;
                    if (pSelectedItem != null)
                    {
                        return pSelectedItem.Value;
                    }
                }
                // This is the same result as an item whose value is 0, so use SelectedIndex to
                // tell the two apart.
                return 0u;
            }
            // Selects the first visible item with this value; when nothing matches, the current
            // selection is kept (as IntMappedComboBox).
            set
            {
                for (int nIndex = 0; nIndex < Items.Count; ++nIndex)
                {
                    UIntValueItem pItem = Items[nIndex] as UIntValueItem;
                    if (pItem != null && pItem.Value == value)
                    {
                        SelectedIndex = nIndex;
                        return;
                    }
                }
            }
        }
        public unsafe void AddMappedValue(string @string, uint* value)
        {
            // The new item goes to the end of m_items and, unless updates are suppressed, is shown
            // at once if visible.
            m_items.Add(new UIntValueItem(@string, value));
            RebuildList_();
        }
        protected void RebuildList_()
        {
            if (!m_bSuppressUpdates)
            {
                UIntValueItem pMovingValue;
                uint pSelectedValue = 0u;
                int nSelectedIndex = SelectedIndex;
                // The previous value is read only when something is selected, since Items.Clear
                // below drops the index.
                if (nSelectedIndex > -1)
                {
                    pSelectedValue = SelectedMappedValue;
                }
                Items.Clear();
                foreach (UIntValueItem pIterator in m_items)
                {
                    pMovingValue = pIterator;
                    if (pMovingValue.Visible)
                    {
                        Items.Add(pMovingValue);
                    }
                }
                if (nSelectedIndex > -1)
                {
                    // Example: shown values 5, 7 and 9 with 9 selected. Hiding 9 gives Items [5,
                    // 7], no match leaves the index at -1, so 5 at index 0 is selected. An empty
                    // list stays with no selection.
                    SelectedMappedValue = pSelectedValue;
                    if (SelectedIndex == -1 && Items.Count > 0)
                        SelectedIndex = 0;
                }
            }
        }
        private bool m_bSuppressUpdates;
        /// <summary>
        /// Protected so derived controls can read all items, hidden ones included.
        /// </summary>
        protected readonly List<UIntValueItem> m_items;
        public bool SuppressUpdates
        {
            get
            {
                return m_bSuppressUpdates;
            }
            set
            {
                // Only a real change acts, keeping each BeginUpdate matched by one EndUpdate.
                if (m_bSuppressUpdates != value)
                {
                    m_bSuppressUpdates = value;
                    if (value)
                    {
                        BeginUpdate();
                    }
                    else
                    {
                        // Ending the update before the rebuild lets one refill apply all changes
                        // made while suppressed.
                        EndUpdate();
                        RebuildList_();
                    }
                }
            }
        }
    }
}
