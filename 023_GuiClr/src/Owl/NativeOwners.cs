// The halves of the native owners (a pointer to native state and the deleter that frees it):
// Clear frees what the owner holds and empties it, so a second Clear, or the finalizer after
// Dispose, does nothing.

namespace EagleClr
{
    internal partial class NativeImportHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal partial class NativePointerOwner
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    partial class NativeUserManagerHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal partial class NativeClusterManagerHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal partial class NativeWatchlistPtr
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}

namespace Owl
{
    public partial class EventNativeOwner
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal partial class ClientSettingsNativeHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal unsafe partial class GuiManagerBaseNativeHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal partial class NativeDiscoveryHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal unsafe partial class NotificationManagerNativeHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal partial class RoiGeometryNativeOwner
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    internal partial class SiteSettingsNativeHandle
    {
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
