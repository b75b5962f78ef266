using System;
using System.Runtime.InteropServices;

namespace NativeHandles
{
    internal partial class NativeRuleHandle : IDisposable
    {
        /// <summary>
        /// Holds a zeroed record of its own, which Clear frees.
        /// </summary>
        public unsafe NativeRuleHandle()
        {
            pNative = (boost.RuleRecord*)Module1.@new((ulong)sizeof(boost.RuleRecord));
        }

        /// <summary>
        /// Returns the raw native pointer, which stays owned by this handle; it must not be used
        /// after Dispose.
        /// </summary>
        public unsafe boost.RuleRecord* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Both paths call Clear, so the native record is released whether disposal is explicit or
        /// from finalization.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (!b)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe boost.RuleRecord* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
