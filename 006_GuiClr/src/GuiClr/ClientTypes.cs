/*
 * Gathers the GUI client's managed-facing types. These are delegates for string and
 * setup-page-state callbacks, opaque fixed-size structs for the alarm, connection and control
 * implementations, and small interfaces that let controls be force-disabled and let info-item
 * editors receive items and submit pending text. The structs expose no members, so C# code here
 * can only hold, copy or point at them, and the interfaces define contracts with no implementation
 * in this file.
 */
namespace GuiClr
{
    /// <summary>
    /// Takes a raw pointer to std.PackedValue, so this delegate type can only be invoked from an
    /// unsafe context, and the signature alone does nothing to keep a null pointer out.
    /// </summary>
    public unsafe delegate void StringHandler( std.PackedValue* str );
}

namespace GuiClr.Alarms
{
}

namespace GuiClr.Client
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Follows the sender-plus-argument shape of .NET event handlers, carrying the
    /// CmnClient.SetupPageState_t value together with the object that raised it.
    /// </summary>
    public delegate void SetupPageStateHandler( object sender, CmnClient.SetupPageState_t lockState );
    /// <summary>
    /// Takes the same state argument but no sender, so a callback of this type cannot tell from its
    /// parameters alone which object raised it.
    /// </summary>
    public delegate void InteropSetupPageStateCb( CmnClient.SetupPageState_t lockState );
}

namespace GuiClr.Client.AlarmMgmt
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 32-byte opaque block flagged UnsafeValueType; it is internal, so only this assembly can name
    /// it.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 32 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct AlarmHolderPrivateImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 56 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct AlarmMgmtSetupPageNativeImpl
    {
        private long data;
    }
}

namespace GuiClr.Client.ConnectionMgmt
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ StructLayout( LayoutKind.Sequential, Size = 160 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct ConnectedDeviceListNativeImpl
    {
        private long data;
    }

    /// <summary>
    /// At 360 bytes this is the largest struct in the file, and passing it by value copies all 360
    /// bytes.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 360 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct ConnectionFormNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 72 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct DeviceApiTypeComboBoxNativeImpl
    {
        private long data;
    }

    /// <summary>
    /// The only public struct in this file; its 112-byte size matches several internal control
    /// blocks below, but the types stay distinct.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 112 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    public struct DeviceListItemNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 104 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct DisconnectedDeviceFormNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 80 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct DiscoveredDeviceListNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 48 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct FindDeviceFormNativeImpl
    {
        private long data;
    }
}

namespace GuiClr.Client.Controls
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Default numbering gives all = 0 and activeDirectory = 1, so default(GroupListViewItemType_t)
    /// is all, while casting any other int, such as 2, yields an unnamed value.
    /// </summary>
    internal enum GroupListViewItemType_t { all, activeDirectory }

    public interface IForceDisableControl
    {
        /// <summary>
        /// Set-only, so implementers receive the flag but callers cannot read it back through the
        /// interface; MarshalAs U1 makes the bool cross to native code as a single byte.
        /// </summary>
        bool ForceDisable { [ param: MarshalAs( UnmanagedType.U1 ) ] set; }
    }

    /// <summary>
    /// Exposes its two control lists through getters only, so the holder decides which list objects
    /// are shared, though as List&lt;Control&gt; their contents can still be changed by callers.
    /// </summary>
    public interface IForceDisableHolder
    {
        List<Control> EnableControls { get; }
        List<Control> DisableControls { get; }

        void RefreshEnableDisableControls();
    }

    [ StructLayout( LayoutKind.Sequential, Size = 112 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct BoolArrayInfoItemCheckBoxNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 112 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct BoolInfoItemCheckBoxNativeImpl
    {
        private long data;
    }

    /// <summary>
    /// At 40 bytes this is the smallest of the control blocks here, set among the 112-byte ones
    /// around it.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, Size = 40 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct DeviceInfoItemComboBoxNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 112 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct DeviceListInfoItemTreeNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 112 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct EnumInfoItemComboBoxNativeImpl
    {
        private long data;
    }

    [ StructLayout( LayoutKind.Sequential, Size = 112 ) ]
    [ Microsoft.VisualC.DebugInfoInPDB ]
    [ Microsoft.VisualC.MiscellaneousBits( 65 ) ]
    [ NativeCppClass ]
    [ UnsafeValueType ]
    internal struct FloatInfoItemRGBTrackBarsNativeImpl
    {
        private long data;
    }

    public interface IInfoItemParameterProxy
    {
        /// <summary>
        /// Takes a raw boost.InfoItem pointer, so the method is declared unsafe and implementers
        /// must be compiled with unsafe code enabled.
        /// </summary>
        unsafe void SetItem( boost.InfoItem* item );
    }

    public interface IInfoItemText
    {
        void SubmitItem();
    }

    public interface IInfoItemTextHolder
    {
        /// <summary>
        /// Read-write, so a holder can swap the pending text editor or set it to null, since
        /// nothing in the interface forbids null.
        /// </summary>
        IInfoItemText TextBoxChangesPending { get; set; }
    }
}
