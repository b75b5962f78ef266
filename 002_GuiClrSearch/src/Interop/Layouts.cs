using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.Layouts
{
    /// <summary>
    /// Opaque native blocks the search view control's managed half (Owl/SearchVC.cs) only points
    /// at: the model it allocates (16 bytes) and its callback list.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct NativeBsqBlock
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAdyBlock
    {
    }

    // The native blocks 002's Module1 (the search engine glue) points at and hands back to native calls.
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AmiBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct Block24AC { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct Block24I { }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    public struct Block24P { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAdtBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct NativeAduBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAebBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    public struct NativeAjdBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    public struct NativeAjgBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    public struct NativeAjjBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAlqBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAptBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeApwBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeApxBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeApyBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAqrBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAqxBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeArbBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAreBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeArhBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAtgBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeAtiBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBboBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBbsBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBbwBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBbyBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBefBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBegBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBehBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBfxBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBfyBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBfzBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBjgBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBkjBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBkkBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBklBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBrfBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBrpBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBsyBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBtjBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBuBase { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeBvBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct NativeCpBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeKlBase { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeKmBase { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeKpBase { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeKqBase { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct NativeNgBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct NativeNkBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct NativeNoBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeRefCountedBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeVyBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeWgBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeWkBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeWoBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeXzBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeYaBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeYbBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeYdBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct RoiGeometryNative { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct logic_error { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct runtime_error { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeKtBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        public struct _Bxty { }
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct NativeKuBase
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        public struct _Bxty { }
    }

    /// <summary>A GC handle slot (one 64-bit handle value), assigned and freed by Module1.</summary>
    public struct GcHandleBct
    {
        private long m_handle;
    }

    /// <summary>A GC handle slot (one 64-bit handle value), assigned and freed by Module1.</summary>
    public struct GcHandleBcu
    {
        private long m_handle;
    }

    /// <summary>A GC handle slot (one 64-bit handle value), assigned and freed by Module1.</summary>
    public struct GcHandleBcv
    {
        private long m_handle;
    }

    /// <summary>A GC handle slot (one 64-bit handle value), assigned and freed by Module1.</summary>
    public struct GcHandleBcw
    {
        private long m_handle;
    }
}

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct exception_ptr { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AipBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AmeBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AwoBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct BszBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct BtaBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ExceptionImpl { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct promise_already_satisfied { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct promise_moved { }
}

namespace boost.container
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct ContainerHandle { }
}

namespace boost.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AioHandle { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct SpCountedBlu { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct SpCountedBlv { }
}

namespace boost.detail.function
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct FunctionArpBlock { }
}

namespace CmnClient.Models
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AppearanceId_t { }
}

namespace CmnSys
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct AlarmGidNative { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct DeviceGidNative { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct FaceGidNative { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct GidNative { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct GidNativeAkv { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct QueryGidNative { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct ServerGidNative { }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    public struct TextSourceGidNative { }
}

namespace CmnSys.Query
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct AppearanceInfo_t { }
}

namespace CmnSys.TextTransact
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct SearchString_t { }
}

namespace Dev.Analytics
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct Region_t { }
}

namespace Eagle
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct EagleAeiBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct EagleBitsBase { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct EagleBtbBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct EagleBtcBlock { }
}

namespace Media
{
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    public struct FacetTag_t { }
}

namespace Owl
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct OwlBdbBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct OwlBdcBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct OwlBddBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct OwlBdeBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct OwlBdfBlock { }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct OwlBdgBlock { }
}

namespace boost.filesystem
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    public struct path
    {
        [StructLayout(LayoutKind.Sequential, Size = 48)]
        [NativeCppClass]
        public struct iterator { }
    }
}

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct thread
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)]
        [NativeCppClass]
        public struct id { }
    }
}
