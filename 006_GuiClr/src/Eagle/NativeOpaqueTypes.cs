/*
 * Declares the Eagle namespace's fixed-size opaque value types, each with one private field, no
 * members and a StructLayout Size that sets its byte count, so C# code can only copy, zero or
 * point at these blocks. There are eighteen 72-byte handle types, twenty-four 4-byte word types
 * and thirteen other blocks from 8 to 168 bytes. The handles and the words each share one layout,
 * yet every struct is a distinct type, so a NativeHandleA cannot be passed where a NativeHandleB
 * is expected even though both are 72 bytes.
 */
namespace Eagle
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 72 bytes, of which the private long fills the first 8, leaving 64 bytes that no C# member
    /// names; sizeof(NativeHandleA) in unsafe code yields 72, and incrementing a pointer to it
    /// steps 72 bytes.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleA
    {
        /// <summary>
        /// Only this long is declared, and the explicit Size rather than the field fixes the total
        /// at 72 bytes, so default(NativeHandleA) is 72 zero bytes and no native constructor runs.
        /// </summary>
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleB
    {
        private long data;
    }

    /// <summary>
    /// Public, unlike NativeHandleA, B, D and E, so other assemblies can name it in signatures,
    /// while its layout stays the same 72 bytes as the internal handles.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleC
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleD
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleE
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleF
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleG
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleH
    {
        private long data;
    }

    /// <summary>
    /// Public like NativeHandleC, but its lone field stays private, so code outside the assembly
    /// can pass it around yet still cannot read any of its 72 bytes.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleI
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleJ
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleK
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleL
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleM
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleN
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleO
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleP
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeHandleQ
    {
        private long data;
    }

    /// <summary>
    /// Last of the eighteen 72-byte handle types; an array of three of any of them spans 216 bytes,
    /// 3 × 72, because 72 is a multiple of the long's 8 bytes and leaves no gap between elements.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeHandleR
    {
        private long data;
    }

    /// <summary>
    /// 24 bytes, the same as Version, yet the two types are not interchangeable in C#; the long
    /// covers 8 bytes and the other 16 are reserved.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 24 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct CodeLocation
    {
        private long data;
    }

    /// <summary>
    /// 16 bytes backed by a long, while NativeBlock16B has the same total size backed by an int, so
    /// the totals match but the width of the first field differs.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 16 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeBlock16
    {
        private long data;
    }

    /// <summary>
    /// At 168 bytes this is the largest block in the namespace, and copying it by value moves all
    /// 168 bytes, so passing a pointer avoids that copy.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 168 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct ConfigManager
    {
        private long data;
    }

    /// <summary>
    /// Inside namespace Eagle the name DateTime binds to this 32-byte struct before
    /// System.DateTime, so code here that needs the library type must write System.DateTime.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 32 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct DateTime
    {
        private long data;
    }

    /// <summary>
    /// Shadows System.Exception within namespace Eagle; being a struct, it cannot be thrown or
    /// caught, so a catch clause written there must name System.Exception explicitly.
    /// UnsafeValueType flags it as holding an unmanaged buffer that might overflow.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 104 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct Exception
    {
        private long data;
    }

    /// <summary>
    /// 4 bytes with an int field that exactly fills the Size, so unlike the larger blocks it has no
    /// reserved tail.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordA
    {
        /// <summary>
        /// A long here would need 8 bytes, more than the declared Size of 4 provides.
        /// </summary>
        private int data;
    }

    /// <summary>
    /// The only public type among the twenty-four NativeWord structs; the rest are internal.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    public struct NativeWordB
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordC
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordD
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordE
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordF
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordG
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordH
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordI
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordJ
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordK
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordL
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordM
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordN
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordO
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordP
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordQ
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordR
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordS
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordT
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordU
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordV
    {
        private int data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordW
    {
        private int data;
    }

    /// <summary>
    /// Last 4-byte word type; like the others it declares no conversion operators, so an int cannot
    /// be assigned to it directly.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 4 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeWordX
    {
        private int data;
    }

    /// <summary>
    /// 16 bytes, made up of the 8-byte long plus 8 reserved bytes, all opaque to C#.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 16 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct IntrusiveBaseMT
    {
        private long data;
    }

    /// <summary>
    /// Size 8 equals the width of the long, so here the single field covers the entire block.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 8 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct LocalizationHelper
    {
        private long data;
    }

    /// <summary>
    /// 136 bytes and flagged UnsafeValueType; its size equals that of Eagle.Config.FloatConfigItem,
    /// but the two types cannot substitute for each other.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 136 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct LogExec
    {
        private long data;
    }

    /// <summary>
    /// 32 bytes, the same as DateTime; the long covers 8 and the remaining 24 are reserved.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 32 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct LogManager
    {
        private long data;
    }

    /// <summary>
    /// 104 bytes with UnsafeValueType, the same pairing as Exception, and like Exception it is a
    /// struct, so it cannot be thrown.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 104 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct LogicError
    {
        private long data;
    }

    /// <summary>
    /// 56 bytes, where the long covers the first 8 and 48 bytes are reserved.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 56 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeBlock56
    {
        private long data;
    }

    /// <summary>
    /// Declares an int rather than a long, yet Size pads it to 16 bytes, leaving 12 reserved after
    /// the 4-byte field.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 16 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct NativeBlock16B
    {
        private int data;
    }

    /// <summary>
    /// Shadows System.Version inside namespace Eagle; 24 bytes, with the long in the first 8.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 24 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 64 ) ]
    [ NativeCppClass ]
    internal struct Version
    {
        private long data;
    }

}
