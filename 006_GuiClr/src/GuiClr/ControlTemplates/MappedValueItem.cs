using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace GuiClr.ControlTemplates
{
    /// <summary>
    /// Represents a list item that pairs a display string
    /// with a unique identifier.
    /// </summary>
    partial class MappedValueItem : IComparable<MappedValueItem>, IDisposable
    {
        #region IDisposable

        /// <summary>
        /// Releases all memory used by this item.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IComparable<MappedValueItem> Members

        #endregion

        #region Construction

        /// <summary>
        /// Initalizes an instance of this class.
        /// </summary>
        public unsafe MappedValueItem(String pString, Eagle.Uuid* value)
        {
            // Stored as given, null included. It is both the display text and the sort key.
            m_pString = pString;

            // The identifier is copied into native memory, so the item does not depend on the
            // caller's pointer staying valid.
            Eagle.Uuid* pNew = (Eagle.Uuid*)Module1.@new((ulong)sizeof(Eagle.Uuid));

            bool bConstructed = false;
            Eagle.Uuid* pCopy = default(Eagle.Uuid*);

            try
            {
                // An allocation that returns null leaves m_pValue null. Both branches set
                // bConstructed, so the delete runs only if copy_assign throws.
                if (pNew != null)
                {
                    pCopy = Module1.copy_assign(pNew, value);
                    bConstructed = true;
                }
                else
                {
                    pCopy = null;

                    bConstructed = true;
                }
            }
            finally
            {
                if (!bConstructed)
                {
                    Module1.delete(pNew);
                }
            }

            m_pValue = pCopy;
            // New items start visible. The field's false default holds only until here.
            m_bVisible = true;
        }

        #endregion

        #region Interface

        #region Properties

        /// <summary>
        /// Gets or sets the visibility of this item on the control.
        /// </summary>
        public unsafe bool Visible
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
        #endregion

        /// <summary>
        /// Casts this instance as a <see cref="String"/> and
        /// returns that value.
        /// </summary>
        /// <returns>This instance as a <see cref="String"/>.</returns>
        /// <seealso cref="System.Object.ToString"/>
        public override string ToString()
        {
            return m_pString;
        }

        /// <summary>
        /// Sets the text representation of this item.
        /// </summary>
        /// <param name="pNewString">New text of this item</param>
        public void SetString(string pNewString)
        {
            // The new text also changes this item's position under CompareTo.
            m_pString = pNewString;
        }

        /// <summary>
        /// Compares this instance of the class
        /// to another instance.
        /// </summary>
        /// <remarks>
        /// The <see cref="String"/> representation of
        /// both instances is compared.
        /// </remarks>
        public virtual int CompareTo(MappedValueItem pOther)
        {
            // Compares text only, in the current culture. Items with different ids but the same
            // text compare as 0. A null pOther throws NullReferenceException.
            return String.Compare(ToString(), pOther.ToString());
        }

        #endregion

        #region Implementation

        #region Data

        String m_pString = null;
        unsafe Eagle.Uuid* m_pValue = null;
        bool m_bVisible = false;

        #endregion

        #region Dispose

        #endregion
        #endregion
    }

}
