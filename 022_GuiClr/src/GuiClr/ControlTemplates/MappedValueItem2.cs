/*
 * Pairs a display string with a device address held in natively allocated memory, and carries a
 * visibility flag. Items sort by their string. The constructor allocates and fills the native
 * copy, and the Value indexer returns that pointer.
 */
using System;

namespace GuiClr.ControlTemplates
{
    internal partial class MappedValueItem2 : IComparable<MappedValueItem2>, IDisposable
    {
        #region Construction and destruction

        public unsafe MappedValueItem2(string pString, CmnSys.DeviceAddress* value)
        {
            m_pString = pString;

            // If allocation returns null, m_pValue stays null. If CopyDeviceAddress throws, the
            // finally block frees the block and the exception propagates.
            CmnSys.DeviceAddress* pMemory = (CmnSys.DeviceAddress*)NativeOps.New(88);
            bool constructed = false;
            CmnSys.DeviceAddress* pCopy;
            try
            {
                if (pMemory != null)
                    pCopy = NativeOps.CopyDeviceAddress(pMemory, value);
                else
                    pCopy = null;
                constructed = true;
            }
            finally
            {
                if (!constructed)
                    NativeOps.Delete(pMemory);
            }

            m_pValue = pCopy;
            m_bVisible = true;
        }
        #endregion Construction and destruction


        #region Manipulation

        public override string ToString()
        {
            return m_pString;
        }

        public void SetString(string pNewString)
        {
            m_pString = pNewString;
        }
        #endregion Manipulation


        #region Accessors

        [System.Runtime.CompilerServices.IndexerName("Value")]
        public unsafe CmnSys.DeviceAddress* this[CmnSys.DeviceAddress* index]
        {
            get
            {
                return m_pValue;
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
        #endregion Accessors


        #region Interfaces: IComparable

        public virtual int CompareTo(MappedValueItem2 pOther)
        {
            // string.Compare is culture-sensitive and orders a null string before any other
            // string. A null pOther throws NullReferenceException.
            return string.Compare(this.ToString(), pOther.ToString());
        }
        #endregion Interfaces: IComparable


        #region Interfaces: IDisposable

        public void Dispose()
        {
            // GC.SuppressFinalize follows Dispose(true) so a finalizer does not repeat the
            // cleanup.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion Interfaces: IDisposable

        private string m_pString;
        private unsafe CmnSys.DeviceAddress* m_pValue;
        private bool m_bVisible;
    }
}
