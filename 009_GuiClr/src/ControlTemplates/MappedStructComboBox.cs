/*
 * Shows StructMappedItem entries in a WinForms ComboBox and exposes the selected entry's display
 * text. Setting that text changes the selected item and calls RebuildList_. SuppressUpdates
 * batches changes by holding the control in BeginUpdate and rebuilding once when it is turned off.
 * Equals_ leaves the comparison of two NativeLayouts.NativeValue values to Module1.lva. Dispose
 * hands each held item to Module1.kgu through Destruct_ and clears the list before the base
 * control is disposed.
 */
namespace GuiClr.ControlTemplates
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    internal unsafe partial class MappedStructComboBox : ComboBox
    {
        protected readonly List<StructMappedItem> m_items;

        private bool m_bSuppressUpdates;

        public List<string> ValuesStrings
        {
            get
            {
                var strings = new List<string>(Items.Count);
                // The foreach casts each entry in Items, so all of them must be StructMappedItem
                // objects.
                foreach (StructMappedItem item in Items)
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
                // A SelectedIndex of -1 fails this check, as does a failed Module1.kgp call; both
                // lead to the empty string.
                if (index >= 0 && index < Items.Count)
                {
                    var item = Items[index] as StructMappedItem;
                    if (Module1.kgp(ref item))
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
                    var item = Items[index] as StructMappedItem;
                    if (Module1.kgp(ref item))
                    {
                        item.SetString(value);
                        RebuildList_();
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
                if (m_bSuppressUpdates != value)
                {
                    // Acting only on a real change keeps BeginUpdate and EndUpdate paired.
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

        private void Destruct_()
        {
            foreach (var entry in m_items)
            {
                // Copied to a local because a foreach variable cannot be passed by ref.
                var item = entry;
                Module1.kgu(ref item);
            }
            m_items.Clear();
        }

        private bool Equals_(NativeLayouts.NativeValue* first, NativeLayouts.NativeValue* second)
        {
            return Module1.lva(first, second);
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // The finally block makes sure the base ComboBox is disposed even if Destruct_
                // throws.
                Destruct_();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
