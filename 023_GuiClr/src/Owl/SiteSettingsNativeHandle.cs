/*
 * Wraps a pointer to a native site-settings record; GetRef and op_MemberSelection both return
 * pNative unchanged. Dispose is reached from ClientSettingsManager.Dispose and calls Clear
 * whatever the disposing argument is.
 */
using GuiClr.ControlTemplates;
using System;

namespace Owl
{
    internal partial class SiteSettingsNativeHandle : IDisposable
    {
        private unsafe GuiClr.App.SiteSettingsNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        public unsafe GuiClr.App.SiteSettingsNativeImpl* GetRef()
        {
            return pNative;
        }
        public unsafe GuiClr.App.SiteSettingsNativeImpl* op_MemberSelection()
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
