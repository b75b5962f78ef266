/*
 * Shows the visible FloatMappedItem entries of m_items in a WinForms ComboBox and exposes the
 * selected entry's float value and text. Changing the selected entry's text, or turning
 * SuppressUpdates off, calls RebuildList_, which refills Items and restores the selection by
 * value. Equals_ treats two floats as equal within a relative tolerance. Dispose passes each item
 * to Module1.kgw and clears the list, with base disposal in a finally block.
 */
namespace GuiClr.ControlTemplates
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    internal unsafe partial class MappedFloatComboBox : ComboBox
    {
        /// <summary>
        /// Holds all entries, while Items receives only the visible ones during RebuildList_.
        /// </summary>
        protected readonly List<FloatMappedItem> m_items;

        private bool m_bSuppressUpdates;

        public List<string> ValuesStrings
        {
            get
            {
                var strings = new List<string>(Items.Count);
                foreach (FloatMappedItem item in Items)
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
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as FloatMappedItem;
                    // An empty string results when SelectedIndex is -1 and fails the bounds check,
                    // or when Module1.kgr returns false.
                    if (Module1.kgr(ref item))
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
                    var item = Items[index] as FloatMappedItem;
                    if (Module1.kgr(ref item))
                    {
                        item.SetString(value);
                        RebuildList_();
                    }
                }
            }
        }

        public float SelectedMappedValue
        {
            get
            {
                var index = SelectedIndex;
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as FloatMappedItem;
                    if (Module1.kgr(ref item))
                    {
                        return item.Value;
                    }
                }
                // An entry can hold 0f itself, so this result alone does not show whether anything
                // is selected.
                return 0f;
            }
            set
            {
                SetSelectedMappedValue_(value);
            }
        }

        partial void SetSelectedMappedValue_(float value);

        public bool SuppressUpdates
        {
            get
            {
                return m_bSuppressUpdates;
            }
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

        protected void RebuildList_()
        {
            if (!m_bSuppressUpdates)
            {
                float selectedValue = 0f;
                var selectedIndex = SelectedIndex;
                if (selectedIndex > -1)
                {
                    // Read before Items.Clear, which resets SelectedIndex to -1 and would lose the
                    // value.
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
                    SelectedMappedValue = selectedValue;
                    // If restoring by value leaves nothing selected while entries exist, the first
                    // visible entry is chosen instead.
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
                // The foreach variable cannot be passed by ref, hence the local copy.
                var item = entry;
                Module1.kgw(ref item);
            }
            m_items.Clear();
        }

        private bool Equals_(float* first, float* second)
        {
            // The tolerance is 1% of the first value's magnitude, but never below 1e-05, and the
            // difference must be strictly smaller. With first 200 the tolerance is 2, so 198.5
            // matches and 202 does not; with first 0, only differences under 1e-05 match. Because
            // only first sets the tolerance, swapping the arguments can change the result: first
            // 100 with second 99.005 matches, but the reverse does not.
            var tolerance = Math.Max(Math.Abs(*first * 0.01f), 1e-05f);
            return Math.Abs(*first - *second) < tolerance;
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
