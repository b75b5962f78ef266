/*
 * Shows the visible entries of a private list of BoolMappedItem objects in a WinForms ComboBox and
 * exposes the selected entry's bool value and display text. RebuildList_ refills Items from
 * m_items and tries to restore the earlier selection by value, falling back to the first entry.
 * While SuppressUpdates is true, the control stays inside BeginUpdate and rebuilds are skipped;
 * turning it off ends the update and rebuilds once. Dispose hands each held item to Module1.kgv
 * through Destruct_ before the base control is disposed.
 */
namespace GuiClr.ControlTemplates
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    internal unsafe partial class MappedBoolComboBox : ComboBox
    {
        /// <summary>
        /// Holds every entry, hidden or not, while RebuildList_ copies only the visible ones into
        /// Items, so an index into Items and an index into this list can point at different
        /// entries.
        /// </summary>
        protected readonly List<BoolMappedItem> m_items;

        private bool m_bSuppressUpdates;

        public List<string> ValuesStrings
        {
            get
            {
                var strings = new List<string>(Items.Count);
                // Reads Items, so hidden entries are left out, and each entry in Items must be a
                // BoolMappedItem because the foreach casts every one.
                foreach (BoolMappedItem item in Items)
                {
                    strings.Add(item.ToString());
                }
                return strings;
            }
        }

        public string SelectedMappedValueString
        {
            get
            {
                var index = SelectedIndex;
                // The bounds check rejects the -1 that SelectedIndex reports when nothing is
                // selected. In that case, or when Module1.kgq returns false, the getter falls
                // through to the empty string.
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as BoolMappedItem;
                    if (Module1.kgq(ref item))
                    {
                        return item.ToString();
                    }
                }
                return "";
            }
            set
            {
                var index = SelectedIndex;
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as BoolMappedItem;
                    if (Module1.kgq(ref item))
                    {
                        item.SetString(value);
                        // Rebuilding re-adds the items, so the changed text of the selected entry
                        // is shown. While SuppressUpdates is true, this waits until updates are
                        // turned back on.
                        RebuildList_();
                    }
                }
            }
        }

        public bool SelectedMappedValue
        {
            get
            {
                var index = SelectedIndex;
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as BoolMappedItem;
                    if (Module1.kgq(ref item))
                    {
                        return item.Value;
                    }
                }
                // Also returned when nothing is selected, so a false result alone does not show
                // that an entry is chosen.
                return false;
            }
            set
            {
                SetSelectedMappedValue_(value);
            }
        }

        partial void SetSelectedMappedValue_(bool value);

        public bool SuppressUpdates
        {
            get
            {
                return m_bSuppressUpdates;
            }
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
                        RebuildList_();
                    }
                }
            }
        }

        protected void RebuildList_()
        {
            if (!m_bSuppressUpdates)
            {
                bool selectedValue = false;
                var selectedIndex = SelectedIndex;
                if (selectedIndex > -1)
                {
                    // The value must be read before Items.Clear, because clearing drops the
                    // selection and SelectedIndex becomes -1.
                    selectedValue = SelectedMappedValue;
                }

                Items.Clear();
                foreach (var item in m_items)
                {
                    if (item.Visible)
                    {
                        Items.Add(item);
                    }
                }

                if (selectedIndex > -1)
                {
                    // The old selection is restored only if one existed. It is restored through
                    // the SelectedMappedValue setter, and if that leaves nothing selected while
                    // entries exist, the first visible entry is chosen.
                    SelectedMappedValue = selectedValue;
                    if (SelectedIndex == -1 && Items.Count > 0)
                    {
                        SelectedIndex = 0;
                    }
                }
            }
        }

        private void Destruct_()
        {
            foreach (var entry in m_items)
            {
                // A foreach variable is read-only and cannot be passed by ref, so each entry is
                // copied to a local first.
                var item = entry;
                Module1.kgv(ref item);
            }
            m_items.Clear();
        }

        private bool Equals_(bool* first, bool* second)
        {
            return *first == *second;
        }
        
        void SelectClosestValue_(bool* value)
        {
            SelectedMappedValue = *value;
        }

        protected override void Dispose(bool disposing)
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
    }
}
