using System;

namespace GuiClr.App
{
    /// <summary>
    /// Zero is none, and root and entity are separate bits that can be combined.
    /// </summary>
    [Flags]
    public enum ClientObjectDeviceType_t
    {
        none = 0x0,
        root = 0x1,
        entity = 0x2,
        // The names 019 uses: a root device, and a device inside one.
        GID_DEVICE_TYPE_ROOT = root,
        GID_DEVICE_TYPE_CENTRAL = entity,
        // 019's door commands: a camera is a device inside a root; a door is neither.
        CLIENT_OBJECT_DEVICE_CAMERA = entity,
        CLIENT_OBJECT_DEVICE_TYPE_ACCESS_CONTROL = 0x4,
        // 018 FocusAttentionCard: the cameras a card's view panel opens, as root devices.
        CLIENTOBJ_TYPE_CAMERA = root,
        // The name 029's image panel uses for a camera it opens.
        Camera = entity,
        // The name 029's focus-of-attention panel uses for the devices it opens.
        DEVICE = entity
    }
}
