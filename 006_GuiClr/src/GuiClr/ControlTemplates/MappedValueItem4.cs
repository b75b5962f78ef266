/*
 * One entry of MappedComboBox3: a display string, a RangeType_t value copied into its own native
 * block, and a Visible flag the combo box's rebuild uses to filter entries. ToString supplies the
 * displayed text, and CompareTo orders entries by that text.
 */
using System;
using System.Runtime.InteropServices;
using CmnSys.TextTransact;

namespace GuiClr.ControlTemplates
{
    /// <summary>
    /// Used by MappedComboBox3 as a string-to-value mapping.
    /// </summary>
    internal partial class MappedValueItem4
        : IComparable<MappedValueItem4>
        , IDisposable
    {
        #region Members
        private string m_pString;
        private unsafe RangeType_t* m_pValue;
        private bool m_bVisible;
        #endregion

        #region IDisposable members
        public unsafe MappedValueItem4(string pString, RangeType_t* value)
        {
            m_pString = pString;
            // The caller's value is copied, so later changes through the caller's pointer do not
            // affect this item.
            var pValue = (RangeType_t*)Module1.@new(4UL);
            if (pValue != null)
                *(int*)pValue = *(int*)value;
            m_pValue = pValue;
            m_bVisible = true;
        }
        #endregion

        #region Misc overrides
        public override string ToString()
        {
            return m_pString;
        }
        #endregion

        #region Members
        /// <summary>
        /// Set ToString value.
        /// </summary>
        public void SetString(string pNewString)
        {
            // The new text appears in a combo box only after it rebuilds its items, as
            // MappedComboBox3's SelectedMappedValueString setter does.
            m_pString = pNewString;
        }

        /// <summary>
        /// Mapped range type value.
        /// </summary>
        public unsafe RangeType_t Value
        {
            get
            {
                return (RangeType_t)(*(int*)m_pValue);
            }
        }

        /// <summary>
        /// Dropdown visiblity for filtering.
        /// </summary>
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
                // The change takes effect only at the next RebuildList_ of the owning combo box.
                m_bVisible = value;
            }
        }
        #endregion

        #region IComparable<MappedValueItem4> members
        public virtual int CompareTo(MappedValueItem4 pOther)
        {
            // Compares the display text with culture-sensitive string comparison; pOther must not
            // be null.
            return String.Compare(ToString(), pOther.ToString());
        }
        #endregion

        #region IDisposable members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
