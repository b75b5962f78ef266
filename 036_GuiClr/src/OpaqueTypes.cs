using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// Opaque native types that 036 only points at; the GC handle slots hold one GCHandle as an
// integer (Module1's AllocNullHandle*/FreeHandle*).
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SignalBlock
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SeqBlock
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct MarkerBlock
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CounterBlock
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GCHandleHolder
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GCHandleBox
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct GCHandleCell
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DeviceTreeDataStoreNodeNativeImpl
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DeviceTreeDeviceNodeNativeImpl
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DeviceTreeServerNodeNativeImpl
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct DeviceTreeTextSourceNodeNativeImpl
{
    private long _storage;
}

/// <summary>
/// The sites model behind SitesVC (its 8-byte model storage).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct SitesModel
{
    private long _storage;
}

/// <summary>
/// The map model behind MapVC (its 8-byte model storage).
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct MapModel
{
    private long _storage;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct CoordinatePair
{
    private long _storage;
}

/// <summary>
/// The saved view tab a saved-views node stands for.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct SsettingsTab
{
    private long _storage;
}

/// <summary>
/// The status block of a server node.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct ServerStatus
{
    private long _storage;
}

// The native state behind the trees and the obfuscated native types 036 points at.
namespace GuiClr.DeviceTree
{
    /// <summary>
    /// The native list of device addresses a tree fills with its checked or unchecked devices.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    public struct DeviceAddressVect_t
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct DeviceTreeNativeImpl
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct PhysicalViewTreeNativeImpl
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct SiteEditorTreeNativeImpl
    {
        private long _storage;
    }
}

namespace boost
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct DeviceObject
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct SiteItem
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct SiteList
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct TextSourceHandle
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct go
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    public struct pr
    {
        private long _storage;
    }

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct vl
    {
        private long _storage;
    }
}

namespace boost.detail
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct vz
    {
        private long _storage;
    }
}

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    internal struct ub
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
    internal struct uc
    {
        private long _storage;

        [StructLayout(LayoutKind.Sequential, Size = 8)]
        [NativeCppClass]
        internal struct _Node
        {
            private long _storage;
        }
    }
}
