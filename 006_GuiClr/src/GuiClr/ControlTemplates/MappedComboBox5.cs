/*
 * Drop-down list that shows strings, each mapped to an AlarmAcknowledgePermission_t value. m_items
 * is the master list of every added item. Items holds only the ones marked Visible and is rebuilt
 * from m_items by RebuildList_, which keeps the selection by value. SuppressUpdates brackets a
 * batch of changes so the list is rebuilt once when the batch ends. The combo box owns its items
 * and disposes them when it is disposed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CmnSys.Alarms;

namespace GuiClr.ControlTemplates
{
    internal class MappedComboBox5 : ComboBox
    {
        #region Construction / Destruction

        public MappedComboBox5()
        {
            // Fields are set before Construct_ so the master list exists even if construction
            // fails.
            m_items = new List<MappedValueItem6>();
            m_bSuppressUpdates = false;

            bool bPassed = false;
            try
            {
                Construct_();
                bPassed = true;
            }
            finally
            {
                // On failure the base is disposed, and the exception still leaves the constructor.
                if(!bPassed)
                {
                    base.Dispose(true);
                }
            }
        }

        #endregion

        #region Interface

        /// <summary>
        /// The item copies *value, so the pointer only needs to be valid during this call. Each add
        /// triggers a rebuild unless updates are suppressed.
        /// </summary>
        public unsafe void AddMappedValue(string @string, AlarmAcknowledgePermission_t* value)
        {
            m_items.Add(new MappedValueItem6(@string, value));
            RebuildList_();
        }

        public string SelectedMappedValueString
        {
            get
            {
                // Returns an empty string when nothing is selected.
                int index = SelectedIndex;
                if(index >= 0 && index < Items.Count)
                {
                    MappedValueItem6 item = Items[index] as MappedValueItem6;
                    if(item != null)
                    {
                        return item.ToString();
                    }
                }

                return "";
            }
            set
            {
                // Renames the selected item in place, then rebuilds so the new text shows; with no
                // selection nothing changes.
                int index = SelectedIndex;
                if(index >= 0 && index < Items.Count)
                {
                    MappedValueItem6 item = Items[index] as MappedValueItem6;
                    if(item != null)
                    {
                        item.SetString(value);
                        RebuildList_();
                    }
                }
            }
        }

        public AlarmAcknowledgePermission_t SelectedMappedValue
        {
            get
            {
                // With no selection this returns the zero value, which cannot be told apart from
                // an item that maps to zero.
                int index = SelectedIndex;
                if(index >= 0 && index < Items.Count)
                {
                    MappedValueItem6 item = Items[index] as MappedValueItem6;
                    if(item != null)
                    {
                        return item.Value;
                    }
                }
                return (AlarmAcknowledgePermission_t)0;
            }
            set
            {
                // Searches only the visible items and selects the first match, so among duplicate
                // values the later ones are never chosen this way; a value with no match leaves
                // the selection as it was.
                for(int index = 0; index < Items.Count; ++index)
                {
                    MappedValueItem6 item = Items[index] as MappedValueItem6;
                    if(item != null && item.Value == value)
                    {
                        SelectedIndex = index;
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
                // Only an actual change does anything: true calls BeginUpdate, and false calls
                // EndUpdate and rebuilds once. Calls do not nest, so a second true is ignored and
                // the first false ends suppression.
                if(m_bSuppressUpdates != value)
                {
                    m_bSuppressUpdates = value;
                    if(value)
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
            if(!m_bSuppressUpdates)
            {
                // The previous value is remembered only if something was selected; Items.Clear
                // resets SelectedIndex to -1.
                AlarmAcknowledgePermission_t value = (AlarmAcknowledgePermission_t)0;
                int index = SelectedIndex;
                if(-1 < index)
                {
                    value = SelectedMappedValue;
                }
                Items.Clear();
                foreach(MappedValueItem6 p_item in m_items)
                {
                    if(p_item.Visible)
                    {
                        Items.Add(p_item);
                    }
                }
                // Restores the selection by value, falling back to the first item if the old one
                // is now hidden. For example, with A=1, B=2 and C=3 and B selected, hiding B makes
                // Items A, C; no item matches 2, so A is selected. With no prior selection, none
                // is made.
                if(-1 < index)
                {
                    SelectedMappedValue = value;
                    if(SelectedIndex == -1 && Items.Count > 0)
                    {
                        SelectedIndex = 0;
                    }
                }
            }
        }

        #endregion

        #region Implementation

        private void Construct_()
        {
            // DropDownList lets the user choose only listed items, not type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        private void Destruct_()
        {
            // Disposes each item, then empties the master list.
            foreach(MappedValueItem6 p_item in m_items)
            {
                if(p_item != null)
                {
                    p_item.Dispose();
                }
            }
            m_items.Clear();
        }

        private unsafe bool Equals_(AlarmAcknowledgePermission_t* first, AlarmAcknowledgePermission_t* second)
        {
            // Compares the pointed-to values, not the addresses.
            return *first == *second;
        }

        protected override void Dispose(bool b)
        {
            // Runs on both disposal paths, so the items are disposed even from the finalizer.
            Destruct_();

            base.Dispose(b);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Protected so subclasses can reach the master list; after changing it they need to call
        /// RebuildList_ for Items to follow.
        /// </summary>
        protected readonly List<MappedValueItem6> m_items;
        private bool m_bSuppressUpdates;

        #endregion
    }
}
