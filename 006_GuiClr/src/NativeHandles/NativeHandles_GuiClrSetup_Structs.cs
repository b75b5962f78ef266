/*
 * Declares opaque value types that only reserve a fixed number of bytes for native C++ objects,
 * plus two small interfaces. Each struct holds one private long and gets its full byte count from
 * the StructLayout Size, so managed code can embed, copy or pass these values at the right size
 * without seeing any members. The sizes form groups: a run of 16-byte types, one 288-byte type,
 * one 8-byte type and a run of 40-byte types. The interfaces sit between these groups: one has a
 * single boolean query, the other a pair of reference-count methods. Nothing here holds shared
 * state or needs a call order; the types matter only through the code that uses them.
 */
using System.Windows.Forms;
using System.Drawing;
using Microsoft.VisualC;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace NativeHandles
{
	#region Structs

	/// <summary>
	/// Size=16 with one 8-byte long means the layout adds 8 bytes after the field. NativeCppClass
	/// marks the value type as a native C++ class, and DebugInfoInPDB says its debug information is
	/// kept in the PDB. Every 16-byte type below follows this same pattern. The attributes appear
	/// in a different order from type to type, but attribute order has no effect.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size=16)]
[Microsoft.VisualC.MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct AcornBlock
{
/// <summary>
/// The field is never read here. It gives the struct 8-byte alignment, while the other 8 of its 16
/// bytes come only from Size.
/// </summary>
private long data;
}

/// <summary>
/// BasilBlock has the same bytes as AcornBlock. They stay separate types, so one cannot be passed
/// where the other is expected even though their layouts match.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct BasilBlock
{
/// <summary>
/// As in AcornBlock, this long covers bytes 0 to 7, and bytes 8 to 15 are padding set by Size.
/// </summary>
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct CobaltBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct DuneBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct EbonyBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct FalconBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct GlacierBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct HazelBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct IndigoBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct JasperBlock
{
private long data;
}

/// <summary>
/// The declared Size alone sets how much memory an instance takes. Shrinking it would leave less
/// room than any code that treats the value as a full 16 bytes expects.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct KelpBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct LilacBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct MesaBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct NutmegBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct OpalBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct PebbleBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct QuillBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct ReefBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct SageBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct ThistleBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct UmbraBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct ValeBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct WrenBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct YewBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct ZinniaBlock
{
private long data;
}

/// <summary>
/// Same 16-byte layout as the types above. Because 16 is a multiple of 8, an array of these places
/// each element's long on an 8-byte boundary with no gap between elements.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AspenBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct BrookBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CinderBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct DuskBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct ElmBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct FernBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct GroveBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct HeathBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct InletBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct JunoBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct KestrelBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct LanternBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct MapleBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct NectarBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct OnyxBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct PrismBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct QuartzBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct RavenBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct SableBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct TundraBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct VelvetBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct WillowBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XenonBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct YarrowBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct ZephyrBlock
{
private long data;
}

/// <summary>
/// Continues the 16-byte run: 8 bytes of field plus 8 bytes of padding, with no members that
/// managed code can use.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct AlderBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct BrambleBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct CairnBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct DaleBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct EddyBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct FennelBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct GorseBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct HollowBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct IsleBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct JuniperBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct KiteBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct LagoonBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct MarrowBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct NookBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct OrchidBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct PinionBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct QuarryBlock
{
private long data;
}

/// <summary>
/// Size = 16 written with spaces is the same setting as Size=16 elsewhere; the spacing changes
/// nothing.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(64)]
internal struct RookBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct SedgeBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct TarnBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct UplandBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct VesperBlock
{
private long data;
}

/// <summary>
/// Formatter is 288 bytes: one 8-byte long plus 280 bytes of padding. UnsafeValueType, from
/// System.Runtime.CompilerServices, tells the runtime the type holds a buffer that could be
/// overrun, so the runtime adds buffer-overrun checks where instances are placed on the stack. It
/// is the only type here with that attribute.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=288)]
[MiscellaneousBits(64)]
[UnsafeValueType]
[DebugInfoInPDB]
[NativeCppClass]
internal struct Formatter
{
/// <summary>
/// A local Formatter takes 288 / 8 = 36 times the space of this declared field. Code must copy the
/// whole value, not just this long, to keep the hidden bytes.
/// </summary>
private long data;
}

/// <summary>
/// This struct is 8 bytes, exactly the size of its long, so there is no padding. It is the smallest
/// type here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=8)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct IAutoNativePtrDeleter
{
/// <summary>
/// Because Size equals the size of a long, removing the Size argument would leave this type's size
/// unchanged. That holds for no other struct here.
/// </summary>
private long data;
}

/// <summary>
/// Implementers report one true or false status through Destroyed. The interface offers no member
/// to change that status.
/// </summary>
internal interface ISingleton
{
/// <summary>
/// MarshalAs U1 makes the returned bool cross the native boundary as a single byte, 0 for false and
/// 1 for true, instead of the 4-byte default used for bool in platform interop.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
	bool Destroyed
	();
}

/// <summary>
/// Implementers keep a count that callers raise and lower through these two methods; the interface
/// declares nothing else.
/// </summary>
internal interface IViewControlBase
{
/// <summary>
/// Only the increment returns a value, an int. The interface leaves what that number means to each
/// implementer.
/// </summary>
int IncreaseRefCount();

/// <summary>
/// The decrement returns nothing, so callers get no count back from it and cannot tell from this
/// call what the count now is.
/// </summary>
void DecreaseRefCount();
}

/// <summary>
/// WharfBlock starts the 40-byte group: one 8-byte long plus 32 bytes of padding set by Size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct WharfBlock
{
/// <summary>
/// As in the smaller types, this long fixes 8-byte alignment. The remaining 32 bytes exist only
/// because of the Size setting.
/// </summary>
private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct XylemBlock
{
private long data;
}

/// <summary>
/// Size = 40 with spaces matches Size=40 in the neighbouring types. YonderBlock has the same
/// 40-byte layout as WharfBlock and XylemBlock but stays a distinct type.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct YonderBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=40)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct ZenithBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct AsterBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct BluffBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=40)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct CoveBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=40)]
[MiscellaneousBits(64)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct DriftBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct EstuaryBlock
{
private long data;
}

/// <summary>
/// FathomBlock is another 40-byte type. Forty is a multiple of 8, so arrays of it keep each
/// element's long 8-byte aligned with no gap.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40)]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
[NativeCppClass]
internal struct FathomBlock
{
private long data;
}

[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct GaleBlock
{
private long data;
}

/// <summary>
/// HearthBlock is the last 40-byte type here and has the same layout and attributes as the others
/// in the group, only in a different order.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size=40)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(64)]
internal struct HearthBlock
{
/// <summary>
/// As everywhere here, this long is the only declared member. Bytes 8 to 39 come from Size and are
/// not touched by managed code in these types.
/// </summary>
private long data;
}

	#endregion
}
