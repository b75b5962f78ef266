using System;

namespace GuiClr.DeviceTree
{
    /// <summary>
    /// The device states a tree shows (DeviceTree.StatesToShow); a combined mask shows each.
    /// </summary>
    [Flags]
    public enum DeviceStates_t
    {
        connected = 0x1,
        disconnected = 0x2,
        recordedData = 0x4
    }

    /// <summary>
    /// The kinds of entity a tree shows (DeviceTree.EntitiesToShow) beside its devices.
    /// </summary>
    [Flags]
    public enum EntityTypes_t
    {
        Cameras = 0x1,
        map = 0x2,
        webLink = 0x4,
        view = 0x8
    }

    /// <summary>
    /// Where SiteEditorTree puts a moved node: before or after the target, or inside it.
    /// </summary>
    public enum MoveType_t
    {
        before,
        after,
        inside
    }

    public unsafe delegate void DeviceAndBoolHandler(CmnSys.DeviceAddress* pAddress, bool bChecked);

    public unsafe delegate void DeviceHandler(CmnSys.DeviceAddress* pAddress);

    public unsafe delegate void UuidBoolHandler(Eagle.Uuid* pUuid, bool bChecked);

    public delegate void SiteObjectHandler();
}
