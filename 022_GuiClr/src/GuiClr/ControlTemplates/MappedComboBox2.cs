/*
 * A drop-down list that maps display strings to uint values. m_items holds every added item in the
 * order added, and RebuildList_ refills the visible Items list from it whenever an item is added
 * or renamed or updates are released, keeping the selection by value. Callers read and set the
 * selection either as a value or as text, and SuppressUpdates batches changes. Disposal disposes
 * each MappedValueItem and empties m_items.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using System.Resources;

namespace GuiClr.ControlTemplates
{
    class MappedComboBox2
        : ComboBox
    {
        #region Public Members

        public string SelectedMappedValueString
        {
            get
            {
                int index = SelectedIndex;

                // No selection, an index outside Items, or an entry that is not a MappedValueItem
                // all yield an empty string.
                if ((index < 0) || (index >= Items.Count))
                    return "";

                MappedValueItem selection = Items[index] as MappedValueItem;

                if (null != selection)
                    return selection.ToString();

                return "";
            }
            set
            {
                int index = SelectedIndex;

                if ((index < 0) || (index >= Items.Count))
                    return;

                MappedValueItem selection = Items[index] as MappedValueItem;

                if (null != selection)
                {
                    // Renames the selected item in place, then rebuilds so the list shows the new
                    // text.
                    selection.SetString(value);
                    RebuildList_();
                }
            }
        }

        public unsafe uint SelectedMappedValue
        {
            get
            {
                int index = SelectedIndex;

                // Returns 0 when nothing is selected, which cannot be told apart from a mapped
                // value of 0.
                if ((index < 0) || (index >= Items.Count))
                    return 0;

                MappedValueItem selection = Items[index] as MappedValueItem;

                if (null != selection)
                    return selection.Value;

                return 0;
            }
            set
            {
                // A linear search that selects the first item with the value, so duplicate values
                // resolve to the lowest index. If no item matches, the selection is left as it
                // was.
                for (int i = 0; i < Items.Count; i++)
                {
                    MappedValueItem item = Items[i] as MappedValueItem;

                    if (null == item)
                        continue;

                    uint itemValue = item.Value;

                    if (Equals_(&itemValue, &value))
                    {
                        SelectedIndex = i;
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
                // Acting only on a real change keeps the BeginUpdate and EndUpdate calls balanced.
                // On release the list is rebuilt, because RebuildList_ does nothing while updates
                // are suppressed.
                if (m_bSuppressUpdates != value)
                {
                    m_bSuppressUpdates = value;

                    if (value)
                    {
                        this.BeginUpdate();
                    }
                    else
                    {
                        this.EndUpdate();
                        RebuildList_();
                    }
                }
            }
        }

        #endregion

        #region Dispose Pattern

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDispose)
        {
            if (bDispose)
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

        #region Constructors And Destructors

        public MappedComboBox2()
        {
            Construct_();
        }
        #endregion

        #region Protected Methods

        public unsafe void AddMappedValue(string pString, uint* value)
        {
            // The item copies *value into native memory, so the pointer only needs to be valid
            // during this call. Each add rebuilds the list unless updates are suppressed.
            m_items.Add(new MappedValueItem(pString, value));
            RebuildList_();
        }

        protected void RebuildList_()
        {
            if (m_bSuppressUpdates)
                return;

            // Get the current value
            uint id = 0;
            // The selected value is saved before Items.Clear drops the selection, so it can be
            // restored by value afterwards.
            int sel = SelectedIndex;

            if (sel > -1)
                id = SelectedMappedValue;

            // Save them in a list
            Items.Clear();

            // Visible items are re-added in m_items order, and hidden ones are skipped.
            foreach (MappedValueItem item in m_items)
                if (item.Visible)
                    Items.Add(item);

            if (sel > -1)
            {
                SelectedMappedValue = id;

                // If the previous value is now hidden, the first visible item is selected instead.
                // With A=1, B=2, C=3 and B selected, hiding B and rebuilding leaves Items as A, C
                // with A selected. With no previous selection the list stays unselected.
                if ((SelectedIndex == -1) && (Items.Count > 0))
                    SelectedIndex = 0;
            }
        }
        #endregion

        #region Protected Members

        protected readonly List<MappedValueItem> m_items = new List<MappedValueItem>();
        private bool m_bSuppressUpdates = false;

        #endregion


        #region Private Methods

        private void Construct_()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void Destruct_()
        {
            // Each item releases its own native value before the list is cleared.
            foreach (MappedValueItem val in m_items)
            {
                if (null != val)
                    val.Dispose();
            }

            m_items.Clear();
        }


        private unsafe bool Equals_(uint* first, uint* second)
        {
            return (*first == *second);
        }
        #endregion
    }

    internal partial class MappedValueItem
    : IComparable<MappedValueItem>, IDisposable
    {
        #region Public Methods

        public override string ToString()
        {
            return m_pString;
        }

        public unsafe uint Value
        {
            get { return *m_pValue; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; }
        }

        public virtual int CompareTo(MappedValueItem pOther)
        {
            return string.Compare(ToString(), pOther.ToString());
        }

        #endregion

        #region Constructors And Destructors

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe MappedValueItem(string pString, uint* value)
        {
            m_pString = pString;
            // Copies the value into a 4-byte native allocation, only when the allocation returned
            // non-null.
            m_pValue = (uint*)Module1.@new((ulong)4);
            if (null != m_pValue)
                *m_pValue = *value;
            m_bVisible = true;
        }
        #endregion

        #region Private Members

        string m_pString;
        private unsafe uint* m_pValue = null;
        bool m_bVisible;
        #endregion


        public void SetString(string pNewString)
        {
            m_pString = pNewString;
        }
    }
}
