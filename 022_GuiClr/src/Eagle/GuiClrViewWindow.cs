/*
 * Declares the managed side of an interop layer: fixed-size value types that stand in memory for
 * native objects, delegate types whose pointer arguments hand native data to managed callbacks,
 * and a few enums and plain structs. Each block struct takes its size from its StructLayout Size
 * and not from its one declared field, so it can be embedded, copied or passed by value with a set
 * footprint while managed code never reads its contents. Delegates with pointer parameters need
 * unsafe code to declare and to invoke.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using std;
using boost;
using Eagle;
using Eagle.Fs;
using Microsoft.VisualC;

using GuiClr.Common.ViewControls;
using GuiClr.Client;
using GuiClr.Client.ViewControls;
using GuiClr.ViewLayout;
using GuiClr.ImagePanel;
using GuiClr.DeviceTree;
using GuiClr.Maps;
using GuiClr.Panels;
using GuiClr.TextTransact;
using GuiClr.Alarms;
using GuiClr.Timeline;

using CmnSys;
using CmnClient;
using CmnClient.Input;


//-----------------------------------------------------------------------------
// STRUCTURES/CONTROLS
//
namespace Eagle
{
    /// <summary>
    /// The declared long fills only the first 8 bytes. StructLayout Size pads the type to 72, so
    /// every copy, field or array element of it moves all 72 bytes. Changing Size changes the
    /// layout of every struct that embeds this one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    public struct NativeRecordB
    {
        long nativeData;
    }
    
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    public struct NativeRecordA
    {
        long nativeData;
    }
    
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    public struct NativeRecordC
    {
        long nativeData;
    }
    
    /// <summary>
    /// Size 4 equals the int field, so these wrappers add no padding. They differ from a bare int
    /// only in type, which stops one kind of value from being passed where another is expected.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct NativeCounter
    {
        int nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct NativeIndex
    {
        int nativeData;
    }
    
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct NativeOffset
    {
        int nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct NativeHandleId
    {
        int nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct NativeSlotId
    {
        int nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct NativeLevel
    {
        int nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct NativeMode
    {
        int nativeData;
    }

    /// <summary>
    /// An 8-byte field padded to 56 bytes, so a copy of this struct moves 56 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    struct NativeSession
    {
        long nativeData;
    }

    /// <summary>
    /// A 4-byte float padded to 16 bytes. Only the first four bytes can be reached through the
    /// field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    struct NativeScale
    {
        float nativeData;
    }
}

namespace Eagle.Config
{

    /// <summary>
    /// UnsafeValueType flags the struct as holding an unmanaged buffer that could overflow. The 136
    /// bytes beyond the 8-byte field exist only because of Size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 136)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct IntegerConfigItem
    {
        long nativeData;
    }
}

namespace Eagle.Fs
{
}

//-----------------------------------------------------------------------------
// GUI CLR
//
namespace GuiClr
{
    /// <summary>
    /// A pointer parameter needs the unsafe modifier. Callers must invoke the delegate from unsafe
    /// code and pass a usable address, because the pointer goes through with no check.
    /// </summary>
    unsafe delegate void DeviceAddressHandler(CmnSys.DeviceAddress* device);

    public unsafe delegate void InteropTimelineDataGraphicsBufferCb(boost.GraphicsBuffer *pBuffer);

    unsafe public delegate void SysTimeTimeHandler(SysTime* p0, SysTime* p1);

    public unsafe delegate void  UuidTimeHandler(Uuid* uuid, SysTime* time);
}

//-----------------------------------------------------------------------------
// APP
//
namespace GuiClr.App
{
    /// <summary>
    /// Both vector blocks are 32 bytes, with an 8-byte field at the start.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    struct DeviceAddressVect_t
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    struct LinkVect_t
    {
        long nativeData;
    }

}

//-----------------------------------------------------------------------------
// ALARMS
//
namespace GuiClr.Alarms
{
    public unsafe delegate void AlarmConfigHandler(boost.AlarmConfig* p0);

    public unsafe delegate void AlarmInfoHandler(Uuid *p0, boost.AlarmInfo *p1);

    /// <summary>
    /// A 48-byte block, also flagged as holding a buffer that could be overrun.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct AlarmInfoPanelNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    struct AlarmListItemNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct AlarmPanelNativeImpl
    {
        long nativeData;
    }

    /// <summary>
    /// The values are set explicitly, so reordering the members leaves stored or passed numbers
    /// unchanged. Zero-initialised memory reads as active, and any int outside 0 to 3 can still be
    /// cast into this type.
    /// </summary>
    enum AlarmStatus_t
    {
        active          = 0,
        assigned        = 1,
        assignedToMe    = 2,
        acknowledged    = 3
    };

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    struct ImagePanelAlertAlarmNativeImpl
    {
        long nativeData;
    }

    public unsafe delegate void UuidUuidHandler(Uuid* p0, Uuid* p1);
}

//-----------------------------------------------------------------------------
// CLIENT
//
namespace GuiClr.Client.ViewControls
{

}

namespace GuiClr.Client
{

/// <summary>
/// The owner user name and machine name both arrive as pointers to native UTF-8 strings, not as
/// managed strings.
/// </summary>
public unsafe delegate void InteropPTZControlsLockedCb(CmnSys.DeviceAddress* device, std.NativeUtf8String* ownerUserName, std.NativeUtf8String* ownerMachineName);

/// <summary>
/// U1 marshals bActive as one byte. Without it, the default bool marshaling uses a four-byte value,
/// and a caller that passes one byte would be misread.
/// </summary>
public unsafe delegate void PtzTourActiveHandler(CmnSys.DeviceAddress* device, [MarshalAs(UnmanagedType.U1)] bool bActive);
}

//-----------------------------------------------------------------------------
// COMMON CONTROLS
//
namespace GuiClr.Common.ViewControls
{

}

//-----------------------------------------------------------------------------
// CONTROL TEMPLATES
//
namespace GuiClr.ControlTemplates
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    struct TemplateNativeBlock
    {
        long nativeData;
    }
}

//-----------------------------------------------------------------------------
// DEVICE TREE
//
namespace GuiClr.DeviceTree
{

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    struct ServerObjectIdVect_t
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    struct UserGroupPermissionFlags
    {
        int nativeData;
    }
}

//-----------------------------------------------------------------------------
// IMAGE PANEL
//
namespace GuiClr.ImagePanel
{
}

//-----------------------------------------------------------------------------
// MAPS
//
namespace GuiClr.Maps
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    struct AlarmItem_t
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    struct DeviceInfo_t
    {
        long nativeData;
    }

    /// <summary>
    /// notFlashing is 0, so default(FlashState_t) and zeroed fields mean not flashing.
    /// </summary>
    enum FlashState_t
    {
        notFlashing     = 0,
        flashingHigh    = 1,
        flashingLow     = 2
    }

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    struct MapAlarmManagerNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 80)]
    struct MapViewNativeImpl
    {
        long nativeData;
    }
}

//-----------------------------------------------------------------------------
// PANELS
//
namespace GuiClr.Panels
{
/// <summary>
/// The id is passed by value and the state by pointer, so a handler reads the state through the
/// caller's memory.
/// </summary>
public unsafe delegate void BackupStateHandler(int BackupStateId, CmnSys.BackupState_t *BackupState);

/// <summary>
/// NormalExport is 0, so an unset ExportMode_t means a normal export.
/// </summary>
public enum ExportMode_t
    {
        NormalExport    = 0,
        Snapshot        = 1,
        AutoExport      = 2
    };

/// <summary>
/// At 1848 bytes this is the largest block here. Passing it by value copies all of it, so passing
/// it by ref avoids that cost.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1848)]
[System.Runtime.CompilerServices.UnsafeValueType()]
    public struct ExportNativeImpl
    {
        long nativeData;
    }

public unsafe delegate void InteropPreviewImageCb(boost.NativeLongHandle *pExport);

public unsafe delegate void InteropProgressCb(CmnClient.Export.ExportProgress_t* rProgress);

/// <summary>
/// The error code is a plain int beside an unsigned request id; the result handle comes as a
/// pointer.
/// </summary>
public unsafe delegate void RequestResultHandler(uint requestId, int error, boost.NativeLongHandle* p2);

    [StructLayout(LayoutKind.Sequential, Size = 224)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct ThumbnailPanelNativeImpl
    {
        long nativeData;
    }

    /// <summary>
    /// The values are implicit: loading 0, idle 1, noData 2, error 3. Inserting a member shifts
    /// every later value, and a zeroed field reads as loading.
    /// </summary>
    enum ThumbnailState_t
    {
        loading,
        idle,
        noData,
        error
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    struct WebPanelClientSite
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    struct ZoomLevel_t
    {
        long nativeData;
    }
}

//-----------------------------------------------------------------------------
// TEXT TRANSACT
//
namespace GuiClr.TextTransact
{
    /// <summary>
    /// A 2-byte Int16 padded to 50 bytes, a size that is not a multiple of 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 50)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct TextTransactVCNativeImpl
    {
        Int16 nativeData;
    }

    public unsafe delegate void TransactionHandler(std.TransactionItem* p0, [MarshalAs(UnmanagedType.U1)] bool p1);

    /// <summary>
    /// This struct holds managed data: a string reference and a DateTime. Its default has a null
    /// pLine and a timestamp of DateTime.MinValue, so readers must allow for a null line.
    /// </summary>
    public struct TransactionLine
    {
        public System.String pLine;
        public System.DateTime timestamp;
    }

    [StructLayout(LayoutKind.Sequential, Size = 192)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct TransactionViewNativeImpl
    {
        long nativeData;
    }
}

namespace GuiClr.TextTransact
{
    /// <summary>
    /// It has two type parameters, so it does not clash with
    /// System.Collections.Generic.IComparer&lt;T&gt;, which this file also imports. Both can be
    /// named in the same scope.
    /// </summary>
    interface IComparer<ItemT, CompareT>
    {
        /// <summary>
        /// right is passed by ref, so a large CompareT is not copied. Any change the implementation
        /// makes to it is visible to the caller.
        /// </summary>
        int Compare(ItemT left, ref CompareT right);
    }

}

//-----------------------------------------------------------------------------
// TIMELINE
//
namespace GuiClr.Timeline
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    struct Bookmark
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    struct BookmarkFormNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    struct BufferHolder
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    struct DeviceComboBoxNativeImpl
    {
        long nativeData;
    }

    /// <summary>
    /// bZoomToHighlight is marshaled as one byte. The device, both times and the bookmark id arrive
    /// as pointers.
    /// </summary>
    public unsafe delegate void   InteropTimelineHighlightChangedCb(CmnSys.DeviceAddress*   device,
                                                                    Eagle.SysTime*          startTime,
                                                                    Eagle.SysTime*          endTime,
                                                                    Eagle.Uuid*         bookmarkId,
                                                                    [MarshalAs(UnmanagedType.U1)] bool bZoomToHighlight);

    /// <summary>
    /// A 552-byte block with an 8-byte field. Everything past the field is padding from Size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 552)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct TimelineControlNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 136)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct TimelineDataGraphicsNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 88)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct TimelineRowNativeImpl
    {
        long nativeData;
    }

}

//-----------------------------------------------------------------------------
// VIEW LAYOUT
//
namespace GuiClr.ViewLayout
{
}

//-----------------------------------------------------------------------------
// VIEW WINDOW
//
namespace GuiClr.ViewWindow
{
    [StructLayout(LayoutKind.Sequential, Size = 112)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct ImagePanelAlertRuleNativeImpl
    {
        long nativeData;
    }

    /// <summary>
    /// The event and the optional message text both arrive as raw pointers.
    /// </summary>
    unsafe public delegate void   InteropDvrSysEventMsgHandlerCb(boost.NativeEvent *pEvent, std.NativeUtf8String *overridingMessage);

    unsafe public delegate void   InteropEventCb(boost.NativeEvent* pEvent);

    /// <summary>
    /// A list of device ids, a server id and a rule action id, all given by pointer.
    /// </summary>
    unsafe public delegate void   InteropOpenStreamsCb(std.DeviceIdList* deviceIds, Uuid* serverUuid, Uuid* ruleActionId);

    public unsafe delegate void   InteropPlaySoundCb(Eagle.Fs.Path* audioFile);

    /// <summary>
    /// Size 8 equals the long field, so this block has no padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    struct NativeImplUserNotification
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 232)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct PTZPanelNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct PTZPresetNameFormNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    struct PtzTourFormNativeImpl
    {
        long nativeData;
    }

    /// <summary>
    /// This delegate takes no pointers, so it is declared without unsafe.
    /// </summary>
    delegate void PtzTourSpotHandler(PtzTourSpot pSpot);

    [StructLayout(LayoutKind.Sequential, Size = 144)]
    public struct ThrashingManagerNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    struct UserNotificationEventNativeImpl
    {
        long nativeData;
    }

    /// <summary>
    /// The number rises as severity falls. A test such as level &lt;= userNotificationLevelWarning
    /// therefore matches fatal, error and warning.
    /// </summary>
    public enum UserNotificationLevel
    {
        userNotificationLevelFatal      = 0,
        userNotificationLevelError      = 1,
        userNotificationLevelWarning    = 2,
        userNotificationLevelInfo       = 3
    };

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    struct UserNotificationManagerNativeImpl
    {
        long nativeData;
    }

    [StructLayout(LayoutKind.Sequential, Size = 200)]
    [System.Runtime.CompilerServices.UnsafeValueType()]
    struct ViewPanelNativeImpl
    {
        long nativeData;
    }


}

namespace If
{

}
