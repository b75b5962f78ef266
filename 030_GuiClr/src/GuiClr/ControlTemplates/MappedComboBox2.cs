/*
 * Provides a drop-down-only combo box that maps text labels to ServerConnectionType_t values; the
 * server add form holds one as its connection-type field. AddMappedValue stores a label and an
 * unmanaged copy of the value in m_items. RebuildList_ refills the shown Items from the Visible
 * entries and keeps the same value selected. Values are compared exactly, through their int form.
 * While SuppressUpdates is on, rebuilds are skipped and the list is refreshed once when it is
 * turned off; disposing frees each item's copy and empties m_items.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
    using CmnSys;

    internal class MappedComboBox2 : ComboBox
    {
        public MappedComboBox2()
        {
            Construct_();
        }

        /// <summary>
        /// Holds the full list, hidden entries included, while Items holds only the visible subset,
        /// so indexes into the two differ once anything is hidden.
        /// </summary>
        protected readonly List<MappedItem> m_items = new List<MappedItem>();
        private bool m_bSuppressUpdates = false;

        private void Construct_()
        {
            DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        }

        public unsafe void AddMappedValue(string @string, ServerConnectionType_t* value)
        {
            // Each add rebuilds unless suppressed, so adding many entries under SuppressUpdates
            // costs a single rebuild.
            m_items.Add(new MappedItem(@string, value));
            RebuildList_();
        }

        public string SelectedMappedValueString
        {
            get
            {
                int nSelectedIndex = SelectedIndex;
                // Both -1 (no selection) and a stale index give an empty string.
                if (nSelectedIndex < 0 || nSelectedIndex >= Items.Count) return "";
                MappedItem pSelectedItem = Items[nSelectedIndex] as MappedItem;
                if (pSelectedItem != null) return pSelectedItem.ToString();
                return "";
            }
            set
            {
                int nSelectedIndex = SelectedIndex;
                if (nSelectedIndex < 0 || nSelectedIndex >= Items.Count) return;
                MappedItem pSelectedItem = Items[nSelectedIndex] as MappedItem;

                if (pSelectedItem != null)
                {
                    // The label changes but the value stays. Rebuilding re-adds the entries so the
                    // control shows the new text.
                    pSelectedItem.SetString(value);
                    RebuildList_();
                }
            }
        }

        public unsafe ServerConnectionType_t SelectedMappedValue
        {
            get
            {
                int nSelectedIndex = SelectedIndex;
                // Returns 0 when nothing is selected, so this value alone does not tell "no
                // selection" apart from an entry whose value is 0.
                if (nSelectedIndex < 0 || nSelectedIndex >= Items.Count) return 0;
                MappedItem pSelectedItem = Items[nSelectedIndex] as MappedItem;
                if (pSelectedItem != null) return pSelectedItem.Value;
                return 0;
            }
            set
            {
                // Selects the first visible entry with an equal value. If nothing matches, the
                // selection stays as it was.
                for (int nIndex = 0; nIndex < Items.Count; nIndex++)
                {
                    MappedItem pItem = Items[nIndex] as MappedItem;
                    if (pItem == null) continue;
                    ServerConnectionType_t itemValue = pItem.Value;
                    if (Equals_(&itemValue, &value))
                    {
                        SelectedIndex = nIndex;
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
                // Acting only on a change keeps BeginUpdate and EndUpdate paired, and leaving
                // suppression shows everything added meanwhile.
                if (m_bSuppressUpdates != value)
                {
                    m_bSuppressUpdates = value;
                    if (value) BeginUpdate();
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
            // While suppressed, m_items can change without Items following; the rebuild on
            // unsuppress catches up.
            if (m_bSuppressUpdates) return;
            var currentValue = default(ServerConnectionType_t);
            var nSelectedIndex = SelectedIndex;
            if (nSelectedIndex > -1)
            {
                // Saves the value rather than the index, because hidden entries shift indexes and
                // Clear drops the selection.
                currentValue = SelectedMappedValue;
            }
            Items.Clear();
            foreach (var e in m_items)
            {
                if (e.Visible) Items.Add(e);
            }
            if (nSelectedIndex > -1)
            {
                SelectedMappedValue = currentValue;
                // Falls back to the first visible entry when the previous value was hidden or
                // removed. Example: Items A(1) and B(2) with B selected; after B is hidden, the
                // rebuild finds no 2 and selects A.
                if (SelectedIndex == -1 && Items.Count > 0)
                {
                    SelectedIndex = 0;
                }
            }
        }

        private void Destruct_()
        {
            // Frees each entry's unmanaged copy before the list is emptied; entries still held in
            // Items must not have Value read after this.
            foreach (MappedItem e in m_items)
            {
                if (e != null)
                {
                    ((IDisposable)e).Dispose();
                }
            }
            m_items.Clear();
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // NOTE: Release managed resources.
                    Destruct_();
                }
                finally
                {
                    // NOTE: For the Base Class.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // NOTE: Release unmanaged resources.
                    Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private unsafe bool Equals_(ServerConnectionType_t* first, ServerConnectionType_t* second)
        {
            // Compares the two enum values as ints, an exact test rather than a tolerance.
            return *(int*)first == *(int*)second;
        }
    }

    internal partial class MappedItem : IComparable<MappedItem>, IDisposable
    {
        private string m_pString;
        private unsafe ServerConnectionType_t* m_pValue;
        private bool m_bVisible;

        public override string ToString()
        {
            return m_pString;
        }

        public void SetString(string pNewString)
        {
            m_pString = pNewString;
        }

        public unsafe ServerConnectionType_t Value
        {
            get
            {
                // Reads through the item's own copy, which the constructor filled.
                return *(ServerConnectionType_t*)m_pValue;
            }
        }

        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return m_bVisible;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                m_bVisible = value;
            }
        }

        public virtual int CompareTo(MappedItem pOther)
        {
            return String.Compare(ToString(), pOther.ToString());
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the item's own copy of the value, on both paths.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (m_pValue != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pValue);
                m_pValue = null;
            }
        }

        public unsafe MappedItem(string pString, ServerConnectionType_t* value)
        {
            m_pString = pString;

            ServerConnectionType_t* pValue;

            // Allocates int-sized unmanaged memory and copies the caller's value into it, so the
            // item does not depend on the caller's storage; Dispose frees it with FreeHGlobal.
            pValue = (ServerConnectionType_t*)Marshal.AllocHGlobal(sizeof(int)).ToPointer();
            if (pValue != null)
            {
                *(int*)pValue = *(int*)value;
                m_pValue = pValue;
            }
            else
            {
                m_pValue = null;
            }
            m_bVisible = true;
        }
    }
}
