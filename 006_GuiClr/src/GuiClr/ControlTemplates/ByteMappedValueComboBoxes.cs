using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GuiClr.ControlTemplates
{
    // The byte and 64-bit mapped-value combo boxes the info-item combo boxes, the alarm general pane
    // and the device properties form derive from or hold (no file defines them), written as their
    // sibling SByteMappedValueComboBox with the members those callers use: the owned value items
    // (022's ByteValueItem / UInt64ValueItem) and the selected mapped value.

    internal partial class ByteMappedValueComboBox : ComboBox
    {
        public ByteMappedValueComboBox()
        {
            m_items = new List<ByteValueItem>();
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Gives 0 when nothing is selected; setting selects the first shown item with the value,
        /// or keeps the current selection when none has it.
        /// </summary>
        public byte SelectedMappedValue
        {
            get
            {
                ByteValueItem pSelectedItem = SelectedItem as ByteValueItem;
                return pSelectedItem != null ? pSelectedItem.Value : (byte)0;
            }
            set
            {
                for (int nIndex = 0; nIndex < Items.Count; ++nIndex)
                {
                    ByteValueItem pItem = Items[nIndex] as ByteValueItem;
                    if (pItem != null && pItem.Value == value)
                    {
                        SelectedIndex = nIndex;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The combo box owns its items and disposes them once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ByteValueItem pItem in m_items)
                    pItem.Dispose();
                m_items.Clear();
            }
            base.Dispose(disposing);
        }

        protected readonly List<ByteValueItem> m_items;
    }

    internal partial class UInt64MappedValueComboBox : ComboBox
    {
        public UInt64MappedValueComboBox()
        {
            m_items = new List<UInt64ValueItem>();
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ulong SelectedMappedValue
        {
            get
            {
                UInt64ValueItem pSelectedItem = SelectedItem as UInt64ValueItem;
                return pSelectedItem != null ? pSelectedItem.Value : 0UL;
            }
            set
            {
                for (int nIndex = 0; nIndex < Items.Count; ++nIndex)
                {
                    UInt64ValueItem pItem = Items[nIndex] as UInt64ValueItem;
                    if (pItem != null && pItem.Value == value)
                    {
                        SelectedIndex = nIndex;
                        return;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (UInt64ValueItem pItem in m_items)
                    pItem.Dispose();
                m_items.Clear();
            }
            base.Dispose(disposing);
        }

        protected readonly List<UInt64ValueItem> m_items;
    }
}
