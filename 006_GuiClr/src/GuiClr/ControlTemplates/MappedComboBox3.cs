/*
 * Drop-down list whose entries map display strings to RangeType_t values. m_items keeps every
 * mapping, and RebuildList_ copies only the visible ones into Items, restoring the previous
 * selection by value rather than by index. SuppressUpdates batches changes: while it is set,
 * RebuildList_ does nothing, and clearing it rebuilds once. Selection is read and written by
 * mapped value, and Unbounded is returned when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CmnSys.TextTransact;

namespace GuiClr.ControlTemplates
{
    /// <summary>
    /// Custom combobox that maps string entries to a RangeType_t value.
    /// </summary>
    internal class MappedComboBox3
        : ComboBox
    {
        #region Members
        /// <summary>
        /// Master list of every mapping, hidden ones included. Items holds only the visible subset,
        /// so indexes in the two lists can differ.
        /// </summary>
        protected readonly List<MappedValueItem4> m_items;
        private bool m_bSuppressUpdates;
        #endregion

        #region IDisposable members
        public MappedComboBox3()
        {
            m_items = new List<MappedValueItem4>();
            m_bSuppressUpdates = false;
            // If Construct_ throws, b stays false and the base control is disposed before the
            // exception propagates.
            var b = false;
            try
            {
                Construct_();
                b = true;
            }
            finally
            {
                if (!b)
                    base.Dispose(true);
            }
        }

        private void Construct_()
        {
            // DropDownList lets the user pick an entry but not type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void Destruct_()
        {
            foreach (var item in m_items)
            {
                if (item != null)
                    item.Dispose();
            }
            m_items.Clear();
        }
        #endregion

        #region Members
        /// <summary>
        /// Add a string to value mapping to dropdown.
        /// </summary>
        public unsafe void AddMappedValue(string @string, RangeType_t* value)
        {
            // Each add rebuilds the list, so set SuppressUpdates around a batch of adds to rebuild
            // only once.
            m_items.Add(new MappedValueItem4(@string, value));
            RebuildList_();
        }

        /// <summary>
        /// SelectedItem mapped string.
        /// </summary>
        public string SelectedMappedValueString
        {
            get
            {
                var index = SelectedIndex;
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as MappedValueItem4;
                    if (item != null)
                        return item.ToString();
                }

                return "";
            }
            set
            {
                // Renames the selected entry and rebuilds so the new text is shown. With no
                // selection the value is ignored.
                var index = SelectedIndex;
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as MappedValueItem4;
                    if (item != null)
                    {
                        item.SetString(value);
                        RebuildList_();
                    }
                }
            }
        }

        /// <summary>
        /// Selected mapped value.
        /// </summary>
        public unsafe RangeType_t SelectedMappedValue
        {
            get
            {
                var index = SelectedIndex;
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as MappedValueItem4;
                    if (item != null)
                        return item.Value;
                }

                // Unbounded doubles as the no-selection result, so it cannot be told apart from an
                // entry that maps to Unbounded.
                return RangeType_t.Unbounded;
            }
            set
            {
                // Selects the first visible entry whose value matches, so later duplicates are
                // never chosen. No match leaves the selection unchanged.
                for (var index = 0; index < Items.Count; ++index)
                {
                    var item = Items[index] as MappedValueItem4;
                    if (item != null)
                    {
                        var itemValue = item.Value;
                        if (Equals_(&itemValue, &value))
                        {
                            SelectedIndex = index;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prevent any updates to combobox while adding/visiblity events occur.
        /// </summary>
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
                // Only an actual change acts, which keeps BeginUpdate and EndUpdate paired. For
                // example, true, then three AddMappedValue calls, then false: nothing rebuilds
                // until the final false, which rebuilds once.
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
        #endregion

        #region Impl
        /// <summary>
        /// Rebuild list from mapped items.
        ///     Filter hidden entries.
        /// </summary>
        protected void RebuildList_()
        {
            // The old selection is captured by value because Items.Clear loses it. For example,
            // with entries Equal, Lower and Upper and Lower selected, hiding Lower and rebuilding
            // leaves Equal and Upper; no Lower is found, so selection falls back to index 0,
            // Equal. If nothing was selected beforehand, nothing is selected afterward.
            if (!m_bSuppressUpdates)
            {
                var oldValue = RangeType_t.Unbounded;
                var oldIndex = SelectedIndex;
                if (oldIndex > -1)
                    oldValue = SelectedMappedValue;
                
                // Add new.
                Items.Clear();
                foreach (var item in m_items)
                {
                    if (item.Visible)
                        Items.Add(item);
                }

                // Restore selection.
                if (oldIndex > -1)
                {
                    SelectedMappedValue = oldValue;
                    if (SelectedIndex == -1 && Items.Count > 0)
                        SelectedIndex = 0;
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool Equals_(RangeType_t* first, RangeType_t* second)
        {
            // The values are compared by their underlying int.
            return ((int)*first == (int)*second);
        }
        #endregion

        #region IDisposable members
        /// <summary>
        /// Both paths release the mapped items before the base control.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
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
        #endregion
    }
}
