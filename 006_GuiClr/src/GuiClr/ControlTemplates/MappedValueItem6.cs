/*
 * List item that pairs a display string with a copy of an AlarmAcknowledgePermission_t held in
 * unmanaged memory from Marshal.AllocHGlobal. ToString supplies the text a combo box shows, and
 * Value reads the copy. Visible lets a list hide the item, and CompareTo orders items by their
 * text. Dispose goes through the Dispose(bool) overload and suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;
using CmnSys.Alarms;

namespace GuiClr.ControlTemplates
{
    internal partial class MappedValueItem6 : IComparable<MappedValueItem6>, IDisposable
    {
        public unsafe MappedValueItem6(string pString, AlarmAcknowledgePermission_t* value)
        {
            m_pString = pString;
            // Copies the caller's value into a block of its own, so the item does not depend on
            // the caller's pointer afterwards.
            AlarmAcknowledgePermission_t* pCopy = (AlarmAcknowledgePermission_t*)Marshal.AllocHGlobal(sizeof(AlarmAcknowledgePermission_t));
            *pCopy = *value;
            m_pValue = pCopy;
            // New items start out visible.
            m_bVisible = true;
        }

        public override string ToString()
        {
            return m_pString;
        }

        public void SetString(string pNewString)
        {
            m_pString = pNewString;
        }

        public unsafe AlarmAcknowledgePermission_t Value
        {
            get
            {
                return *m_pValue;
            }
        }

        public bool Visible
        {
            get
            {
                return m_bVisible;
            }
            set
            {
                m_bVisible = value;
            }
        }

        public virtual int CompareTo(MappedValueItem6 pOther)
        {
            // Orders by String.Compare's culture-sensitive comparison of the display strings, not
            // by the mapped values.
            return String.Compare(ToString(), pOther.ToString());
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private string                               m_pString;
        private unsafe AlarmAcknowledgePermission_t* m_pValue;
        private bool                                 m_bVisible;
    }
}
