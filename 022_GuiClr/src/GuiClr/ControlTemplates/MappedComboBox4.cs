/*
 * Keeps pairs of a display string and a natively held device address in m_items, and the control
 * owns them. Every change to that collection calls RebuildList_ afterwards: adding, sorting,
 * clearing, renaming the selected entry, or turning SuppressUpdates off. SelectedMappedValueString
 * reads and renames entries through the control's Items, not through m_items. On disposal each
 * MappedValueItem2 is disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
    internal partial class MappedComboBox4 : ComboBox
    {
        #region Properties

        // Collection of items
        protected readonly List<MappedValueItem2> m_items;

        /// <summary>
        /// Mirrors whether BeginUpdate is in effect, so BeginUpdate and EndUpdate calls stay
        /// paired.
        /// </summary>
        private bool m_bSuppressUpdates;
        #endregion Properties


        #region Construction and destruction

        public MappedComboBox4()
        {
            m_items = new List<MappedValueItem2>();
            m_bSuppressUpdates = false;

            // If Construct_ throws, the finally block disposes the base control before the
            // exception leaves the constructor. On success, constructed is true and nothing is
            // disposed.
            bool constructed = false;
            try
            {
                Construct_();
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        private void Construct_()
        {
            // DropDownList lets the user only pick an existing item, not type free text.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void Destruct_()
        {
            // Null entries are skipped. The list is emptied afterwards, so a second call finds
            // nothing to dispose.
            foreach (MappedValueItem2 pItem in m_items)
            {
                if (pItem != null)
                    ((IDisposable)pItem).Dispose();
            }
            m_items.Clear();
        }
        #endregion Construction and destruction


        #region Collection management

        public unsafe void AddMappedValue(string pString, CmnSys.DeviceAddress* value)
        {
            // The item hands value to NativeOps.CopyDeviceAddress with memory it allocates itself.
            // RebuildList_ runs after every single add.
            m_items.Add(new MappedValueItem2(pString, value));
            RebuildList_();
        }

        public void Sort()
        {
            // List.Sort uses MappedValueItem2.CompareTo, which orders by display string. The sort
            // is not stable, so items with equal strings may change places.
            m_items.Sort();
            RebuildList_();
        }
        #endregion Collection management


        #region Properties

        public string SelectedMappedValueString
        {
            get
            {
                // Returns an empty string when nothing is selected (SelectedIndex -1) or when the
                // entry is not a MappedValueItem2.
                int sel = this.SelectedIndex;
                if (sel >= 0 && sel < this.Items.Count)
                {
                    MappedValueItem2 pItem = this.Items[sel] as MappedValueItem2;
                    if (pItem != null)
                    {
                        return pItem.ToString();
                    }
                }
                return "";
            }
            set
            {
                // With no selection the setter does nothing; otherwise it renames the item in
                // place and then calls RebuildList_.
                int sel = this.SelectedIndex;
                if (sel >= 0 && sel < this.Items.Count)
                {
                    MappedValueItem2 pItem = this.Items[sel] as MappedValueItem2;
                    if (pItem != null)
                    {
                        pItem.SetString(value);

                        RebuildList_();
                        return;
                    }
                }
            }
        }

        public bool SuppressUpdates
        {
            get
            {
                return m_bSuppressUpdates;
            }
            set
            {
                // Setting the current value again is ignored, so repeated true never stacks
                // BeginUpdate calls.
                if (m_bSuppressUpdates != value)
                {
                    m_bSuppressUpdates = value;
                    if (value)
                        this.BeginUpdate();
                    else
                    {
                        this.EndUpdate();
                        RebuildList_();
                    }
                }
            }
        }
        #endregion Properties


        #region Helper methods

        private unsafe bool Equals_(CmnSys.DeviceAddress* first, CmnSys.DeviceAddress* second)
        {
            return NativeOps.DeviceAddressEquals(first, second);
        }
        #endregion Helper methods


        #region Inherited methods

        public void Clear()
        {
            m_items.Clear();
            RebuildList_();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both branches run Destruct_ and then base.Dispose with the same flag. The
                // finally block still disposes the base if an item's Dispose throws.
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
        #endregion Inherited methods
    }
}
