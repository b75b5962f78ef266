/*
 * Three wrappers that each own one native implementation pointer together with its deleter. GetRef
 * lends the raw pointer without giving up ownership. The explicit Dispose and the finalizer both
 * reach Dispose(bool), which calls Clear, and SuppressFinalize stops the finalizer from repeating
 * the work after an explicit Dispose.
 */
using System;
using GuiClr.Client.ConnectionMgmt;

namespace NativeHandles
{
    internal partial class DeviceApiTypeComboBoxNative : IDisposable
    {
        private unsafe DeviceApiTypeComboBoxNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        ~DeviceApiTypeComboBoxNative()
        {
            Dispose(false);
        }

        /// <summary>
        /// The returned pointer is borrowed, so callers must not use it after this wrapper is
        /// disposed.
        /// </summary>
        public unsafe DeviceApiTypeComboBoxNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(Boolean b)
        {
            // b is ignored because the only resources held are native pointers, which are released
            // the same way on the finalizer path as on the explicit one.
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is skipped, so Clear does not run a second
            // time later.
            GC.SuppressFinalize(this);
        }
    }

    internal partial class FindDeviceFormNative : IDisposable
    {
        private unsafe FindDeviceFormNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            // Both fields are passed by reference, so the helper works on the wrapper's own
            // pointer and deleter.
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~FindDeviceFormNative()
        {
            Dispose(false);
        }

        public unsafe FindDeviceFormNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(Boolean b)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    internal partial class DisconnectedDeviceFormNative : IDisposable
    {
        private unsafe DisconnectedDeviceFormNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        ~DisconnectedDeviceFormNative()
        {
            Dispose(false);
        }

        /// <summary>
        /// Same borrowed pointer rule as GetRef above: it is not valid after Dispose.
        /// </summary>
        public unsafe DisconnectedDeviceFormNativeImpl* GetRef()
        {
            return pNative;
        }

        protected virtual void Dispose(Boolean b)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
