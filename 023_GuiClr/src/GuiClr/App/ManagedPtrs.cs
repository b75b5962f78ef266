using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// A managed pointer to the native model of a stream group, which the group's panels and its
    /// playback controls share (StreamGroupVC.StreamGroupModel).
    /// </summary>
    public sealed class StreamGroupManagedPtr_t
    {
        internal StreamGroupManagedPtr_t(object model)
        {
            Model = model;
        }

        internal object Model { get; }
    }

    /// <summary>
    /// A managed pointer to the native stream model of one image panel; a stream group takes it
    /// to know which of its streams has the focus (IStreamGroupSource.SetFocusedStream).
    /// </summary>
    public sealed class ImagePanelManagedPtr_t
    {
        internal ImagePanelManagedPtr_t(object model)
        {
            Model = model;
        }

        internal object Model { get; }
    }

    /// <summary>
    /// Opaque native map of devices to a flag (which devices turned active or inactive); code only
    /// points at it.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct DeviceBoolMap_t
    {
        private long _storage;
    }
}
