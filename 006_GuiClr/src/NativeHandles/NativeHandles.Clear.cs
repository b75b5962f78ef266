namespace NativeHandles
{
    // The Clear halves of DeviceApiTypeComboBoxNative (NativeHandles.cs) and
    // ExportSettingsNativeHolder, as the other holders': the held native object and its deleter are
    // freed once; later calls find nothing to free.
    internal partial class DeviceApiTypeComboBoxNative
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    unsafe partial class ExportSettingsNativeHolder
    {
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
