using System;
using EagleClr;

namespace GuiClr.WpfBase
{
    /// <summary>
    /// List item which has a display (GUI) value and the actual (comparable) value
    /// when both SelectedItem and SelectedValue are defined in a combobox's XAML. The SelectedItem
    /// value is visible to the user.
    /// </summary>
    public class MetaDataListItem
    {
        private readonly string m_displayName;
        private readonly object m_value;

        public MetaDataListItem(object value, string displayName)
        {
            // The text passed as displayName is treated as a localization key. When no translation
            // is found, that key itself is shown, so untranslated keys still display something
            // readable.
            m_displayName = (string)Localization.GetString(displayName);
            if (string.IsNullOrEmpty(m_displayName))
            {
                m_displayName = displayName;
            }
            m_value = value;
        }

        public object Value {
            get {
                return m_value;
            }
        }

        public string DisplayName {
            get {
                return m_displayName;
            }
        }

        public override string ToString()
        {
            return m_displayName;
        }

        /// <summary>
        /// Equality and hashing depend only on Value and ignore the label, so two items with the
        /// same value but different labels match. This lets the combo box find the selected item
        /// again by value.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as MetaDataListItem;
            if (other == null)
            {
                return false;
            }
            return object.Equals(other.m_value, m_value);
        }

        public override int GetHashCode()
        {
            // A null Value hashes to 0, which is consistent with two null-valued items being
            // equal.
            return Value?.GetHashCode() ?? 0;
        }
    }
}
