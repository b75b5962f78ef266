/*
 * Wraps a native TextSourceAndLinks pointer for display in a list. ToString reads text out through
 * the Module1 chain, and Dispose hands the pointer to Module1.aipn.
 */
using System;
using System.Runtime.InteropServices;
using CmnSys.TextTransact;
using NativeHandles;

namespace GuiClr.Client.TextTransact
{
    internal class TextSourceListItem
        : IDisposable
    {
        #region Members
        private unsafe TextSourceAndLinks* m_ppTextSource;
        #endregion

        #region IDisposable members
        private unsafe void Destruct_()
        {
            // The field is passed by reference, so Module1.aipn can update the stored pointer
            // itself.
            Module1.aipn(ref m_ppTextSource);
        }
        #endregion

        #region Object members
        public override unsafe string ToString ()
        {
            return StringOps.StdStringToSystemString(Module1.arag(Module1.arad(Module1.aral(m_ppTextSource))));
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The pointer is released on both the disposing and the finalizing path, because b is not
        /// consulted.
        /// </summary>
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            Destruct_();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
