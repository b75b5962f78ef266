/*
 * A combo box item that pairs a display string with a device API type copied into its own native
 * allocation, plus a visibility flag. Items sort by display string.
 */
using System;
using Eagle;


namespace GuiClr
{
    namespace ControlTemplates
    {
        unsafe internal partial class DeviceApiTypeItem : IComparable<DeviceApiTypeItem>, IDisposable
        {
            private string m_pString;
            private Dev.DeviceApiType_t* m_pValue;
            private bool m_bVisible;

            // Allow selecting the device api of a device
            public DeviceApiTypeItem(
                string pString,
                Dev.DeviceApiType_t* value)
            {
                m_pString = pString;

                // The value is copied into memory owned by the item, so the caller's pointer only
                // has to be valid during construction. If the allocation returns null, nothing is
                // copied and m_pValue stays null.
                Dev.DeviceApiType_t* pValue = (Dev.DeviceApiType_t*)Util.MEM_ALLOC_(sizeof(Dev.DeviceApiType_t));
                if (pValue != null)
                {
                    *pValue = *value;
                }
                m_pValue = pValue;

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

            public Dev.DeviceApiType_t Value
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

            /// <summary>
            /// The order is string.Compare's culture-sensitive order of the display strings. A null
            /// pOther throws NullReferenceException when ToString is called on it.
            /// </summary>
            public virtual int CompareTo(DeviceApiTypeItem pOther)
            {
                return string.Compare(ToString(), pOther.ToString());
            }

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
    }
}
