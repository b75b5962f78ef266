using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Opaque native types that 030 only points at, copies or compares as raw values; only the size
// matters.
namespace CmnSys
{
    /// <summary>
    /// How the client reaches a server (a 4-byte native enum; MappedComboBox compares it as int).
    /// </summary>
    public enum ServerConnectionType_t
    {
    }

    /// <summary>
    /// Version of a client package offered for upgrade.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct ClientPackageVersion
    {
        private long _storage;
    }
}

namespace CmnClient
{
    /// <summary>
    /// Outcome of a streamed package download (a 4-byte native enum).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    public struct StreamingPackageDownloadResult_t
    {
        private int _storage;

        /// <summary>
        /// 0 (the default) is a finished download; no file names the native enum's other values,
        /// so any other is taken as a failure, which Failed stands for.
        /// </summary>
        public bool IsSuccess => _storage == 0;

        public static StreamingPackageDownloadResult_t Failed => new StreamingPackageDownloadResult_t { _storage = 1 };
    }
}

namespace boost
{
    /// <summary>
    /// The formatter block (boost::format) behind NativeBridge.LocalizationHelper: the same
    /// 264-byte block as EagleClr.Detail.Formatter.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 264)]
    [NativeCppClass]
    internal struct BoostCt
    {
    }

    /// <summary>
    /// A view model's native shared pointer, as RefCountedViewModel allocates it (8 bytes).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ViewModelNative
    {
        private long _storage;
    }

    /// <summary>
    /// A view control's native model pointer (pointer-sized).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ViewModel
    {
        private long _storage;
    }
}

// Opaque native types that 030's Module1 and native holders only point at; sized where
// the code copies them.
namespace CmnClient
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ViewTab
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct WebLink
    {
        private long _storage;
    }
}

namespace GuiClr.App
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    public struct UuidVect_t
    {
        private long _storage;
    }
}

namespace GuiClr.Client.ViewControls
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ClientSystemVCNativeImpl
    {
        private long _storage;
    }
}

namespace GuiClr.Forms
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct EditWebLinkFormNativeImpl
    {
        private long _storage;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct DeviceInfoPanelNativeImpl
    {
        private long _storage;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct LoginPanelNativeImpl
    {
        private long _storage;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ClientUpgradeFormNativeImpl
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct DeviceInfoTuple_t
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct SaveViewNameFormNativeImpl
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ServerAddFormNativeImpl
    {
        private long _storage;
    }
}

namespace NativeBridge
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ft
    {
        private long _storage;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct LoginPanelNativeHandle
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct va
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct vc
    {
        private long _storage;
    }
}

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ServerStatusNative
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct jf
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct jh
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ji
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct jj
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct jk
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct sm
    {
        private long _storage;
    }
}

namespace boost.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct tc
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct tu
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct um
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ve
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct vf
    {
        private long _storage;
    }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct tk
    {
        private long _storage;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct tl
    {
        private long _storage;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct tn
    {
        private long _storage;

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        internal struct _Node
        {
            private long _storage;
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct to
    {
        private long _storage;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct CallbackList
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeObjectA
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeObjectB
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeObjectC
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct NativeObjectD
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct iz
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct jd
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct jg
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ua
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ud
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ue
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct uf
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ug
    {
        private long _storage;
    }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SizedBlock8E
{
    private long _storage;
}
