/*
 * Pairs an arbitrary value with a display label, so that the text shown for an item is the label
 * while comparing and hashing use the value alone. The ContentProperty attribute makes the content
 * of an element written in XAML go into Value.
 */
using System;
using System.Windows;
using System.Windows.Markup;

namespace GuiClr.Controls
{
    //=========================================================================
    /**
     * Represents an item in a labelled value collection.
     */
    [ContentProperty("Value")]
    //=========================================================================
    public class LabelledValueItem
    {
        private string m_label;
        private object m_value;

        //---------------------------------------------------------------------
        public LabelledValueItem()
        {
            // The default constructor starts with an empty label rather than null, so ToString on
            // a default item returns an empty string.
            m_label = string.Empty;
            m_value = null;
        }

        //---------------------------------------------------------------------
        public LabelledValueItem(object value)
        {
            m_value = value;
        }

        //---------------------------------------------------------------------
        public LabelledValueItem(object value, string label)
        {
            m_value = value;
            m_label = label;
        }

        //---------------------------------------------------------------------
        public object Value
        {
            get
            {
                return m_value;
            }
            set
            {
                m_value = value;
            }
        }

        //---------------------------------------------------------------------
        public string Label
        {
            get
            {
                return m_label;
            }
            set
            {
                m_label = value;
            }
        }

        //---------------------------------------------------------------------
        public override string ToString()
        {
            // Returns the label, so any text display that calls ToString shows the label and never
            // the value.
            return m_label;
        }

        //---------------------------------------------------------------------
        public override bool Equals(object obj)
        {
            LabelledValueItem item = obj as LabelledValueItem;
            if (item == null)
            {
                return false;
            }

            // Only the values are compared and labels are ignored, so an item with value 1
            // labelled "A" equals one with value 1 labelled "B"; object.Equals also treats two
            // null values as equal.
            return object.Equals(item.m_value, m_value);
        }

        //---------------------------------------------------------------------
        public override int GetHashCode()
        {
            // Hashes the value alone to stay consistent with Equals; every item whose value is
            // null gets hash 0, matching that two null values compare equal.
            if (m_value != null)
            {
                return m_value.GetHashCode();
            }

            return 0;
        }
    }
}
