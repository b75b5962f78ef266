/*
 * Keeps a master list of string/ushort pairs as ValueItem objects and shows only the visible ones
 * as the combo box's items. Callers can read or set the selection by its mapped number, or change
 * the selected item's text. Every change to the master list or to an item's text goes through
 * RebuildList_, which refills Items and restores the previous selection by value. SuppressUpdates
 * defers those rebuilds and pairs BeginUpdate with EndUpdate. The control owns its ValueItems and
 * disposes them when it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GuiClr.ControlTemplates
{
    internal class MappedComboBox : ComboBox
    {
        /// <summary>
        /// Master list in insertion order, hidden items included; Items only ever holds its visible
        /// subset. The control owns these items and disposes them in Destruct_.
        /// </summary>
        protected readonly List<ValueItem> m_items;
        /// <summary>
        /// While true, RebuildList_ returns at once, so adds and text changes pile up until
        /// SuppressUpdates is set back to false.
        /// </summary>
        private bool m_bSuppressUpdates;
        private void DisposeManaged_()
        {
            Destruct_();
        }
        private void DisposeUnmanaged_()
        {
            Destruct_();
        }
        public string SelectedMappedValueString
        {
            get
            {
                int selectedIndex = SelectedIndex;
                if (selectedIndex >= 0 && selectedIndex < Items.Count)
                {
                    ValueItem pItem = Items[selectedIndex] as ValueItem;
                    if (pItem != null)
                    {
                        return pItem.ToString();
                    }
                }

                // Empty string when nothing is selected or the selected entry is not a ValueItem.
                return ("");
            }
            set
            {
                int selectedIndex = SelectedIndex;
                if (selectedIndex >= 0 && selectedIndex < Items.Count)
                {
                    ValueItem pItem = Items[selectedIndex] as ValueItem;
                    if (pItem != null)
                    {
                        pItem.SetString(value);
                        // Re-adding the items makes the list pick up the changed text; when
                        // nothing is selected the setter does nothing at all.
                        RebuildList_();
                    }
                }
            }
        }

        public UInt16 SelectedMappedValue
        {
            get
            {
                int selectedIndex = SelectedIndex;
                if (selectedIndex >= 0 && selectedIndex < Items.Count)
                {
                    ValueItem pItem = Items[selectedIndex] as ValueItem;
                    if (pItem != null)
                    {
                        return pItem.Value;
                    }
                }
                // Returned both when nothing is selected and when the selected entry is not a
                // ValueItem.
                return (0);
            }
            set
            {
                // Selects the first displayed item with a matching value, so a duplicate value
                // picks the earlier item; if none matches, including a value whose item is hidden,
                // the selection stays as it was.
                for (int index = 0; index < Items.Count; index++)
                {
                    ValueItem pItem = Items[index] as ValueItem;
                    if (pItem != null && pItem.Value == value)
                    {
                        SelectedIndex = index;
                        return;
                    }
                }
            }
        }

        public bool SuppressUpdates
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bSuppressUpdates;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Acting only on a real change keeps each BeginUpdate paired with exactly one
                // EndUpdate.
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
                        // Applies everything deferred while updates were suppressed.
                        RebuildList_();
                    }
                }
            }
        }

        protected void RebuildList_()
        {
            if (!m_bSuppressUpdates)
            {
                // Items.Clear resets the selection, so the selected value is saved before the list
                // is emptied.
                ushort oldValue = 0;
                int selectedIndex = SelectedIndex;
                if (selectedIndex > -1)
                {
                    oldValue = SelectedMappedValue;
                }
                Items.Clear();

                foreach (ValueItem pItem in m_items)
                {
                    if (pItem.Visible)
                    {
                        Items.Add(pItem);
                    }
                }

                // A list that had no selection stays unselected. Example: values 1, 2, 3 with 2
                // selected, then 2 hidden: the refill shows 1 and 3, no item matches 2, so the
                // first item, 1, gets selected.
                if (selectedIndex > -1)
                {
                    SelectedMappedValue = oldValue;
                    if ((SelectedIndex == -1) && (Items.Count > 0))
                    {
                        SelectedIndex = 0; // Go ahead and select the first item.
                    }
                }
            }
        }

        private void Destruct_()
        {
            // Disposes every owned item, hidden ones too, and empties the list so a second call
            // finds nothing to dispose.
            foreach (ValueItem pItem in m_items)
            {
                if (pItem != null)
                {
                    pItem.Dispose();
                }
            }
            m_items.Clear();
        }
        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool Equals_(ushort* first, ushort* second)
        {
            return (*first == *second);
        }
        protected override void Dispose(bool bExplicitDisposing)
        {
            if (bExplicitDisposing)
            {
                // base.Dispose runs in finally so the control is still torn down if an item's
                // Dispose throws.
                try
                {
                    DisposeManaged_();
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
                    DisposeUnmanaged_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        public MappedComboBox()
        {
            m_items = new List<ValueItem>(0);
            m_bSuppressUpdates = false;
            bool completeCtor = false;
            // If Construct_ throws, the partly built control is disposed before the exception
            // leaves the constructor.
            try
            {
                Construct_();
                completeCtor = true;
            }
            finally
            {
                if (!completeCtor)
                {
                    base.Dispose(true);
                }
            }
        }

        public unsafe void AddMappedValue(string @string, ushort* value)
        {
            // The item is stored in the master list first, then shown by the rebuild unless
            // updates are suppressed.
            m_items.Add(new ValueItem(@string, value));
            RebuildList_();
        }
        private void Construct_()
        {
            // DropDownList lets the user pick only listed entries, never type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }
}
