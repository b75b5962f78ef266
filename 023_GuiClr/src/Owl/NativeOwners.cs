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
        /// <summary>The settings block the handle owns (zeroed: the defaults) until Clear.</summary>
        public unsafe ClientSettingsNativeHandle()
        {
            pNative = (GuiClr.App.ClientSettingsNativeImpl*)Module1.@new((ulong)sizeof(GuiClr.App.ClientSettingsNativeImpl));
        }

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

namespace Owl
{
    /// <summary>
    /// The holders of the device events' native state as the events keep them (023 Owl/EventCategoryDeviceHandle.cs, EventDeviceFaceMatchStartHandle.cs):
    /// Dispose reaches the holder's own Dispose, which clears what it owns.
    /// </summary>
    public abstract class EventCategoryDeviceHandleBase
    {
        public void Dispose() { Release_(); }

        protected abstract void Release_();
    }

    public abstract class EventDeviceFaceMatchStartHandleBase
    {
        public void Dispose() { Release_(); }

        protected abstract void Release_();
    }

    public partial class EventCategoryDeviceHandle : EventCategoryDeviceHandleBase
    {
        protected override void Release_() { ((System.IDisposable)this).Dispose(); }

        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }

    public partial class EventDeviceFaceMatchStartHandle : EventDeviceFaceMatchStartHandleBase
    {
        protected override void Release_() { ((System.IDisposable)this).Dispose(); }

        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}
