/*
 * Wraps a pointer to a native client-settings record. Get, GetRef and op_MemberSelection each
 * return the same pNative, which ClientSettingsManager dereferences to read and write the
 * rate-limit byte. Dispose calls Clear whichever way it is reached.
 */
using GuiClr.ControlTemplates;
using System;

namespace Owl
{
    internal partial class ClientSettingsNativeHandle : IDisposable
    {
        private unsafe GuiClr.App.ClientSettingsNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        public unsafe GuiClr.App.ClientSettingsNativeImpl* Get()
        {
            return pNative;
        }
        public unsafe GuiClr.App.ClientSettingsNativeImpl* GetRef()
        {
            return pNative;
        }
        public unsafe GuiClr.App.ClientSettingsNativeImpl* op_MemberSelection()
        {
            return pNative;
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        protected virtual void Dispose( bool disposing )
        {
            Clear();
        }
    }
}
