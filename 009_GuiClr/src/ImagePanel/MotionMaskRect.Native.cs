using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// The native motion mask a MotionMaskRect owns; it starts with the mask's core values.
    /// </summary>
    [NativeCppClass, StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct MotionMaskRectNativeImpl
    {
        private long _storage;
    }

    /// <summary>
    /// The mask's own values: how many rectangles it may hold (included, excluded, in all) and its
    /// sensitivity and threshold.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct MotionMaskRectCore
    {
        public byte MaxIncludeRects;
        public byte MaxExcludeRects;
        public byte MaxTotalRects;
        public float Sensitivity;
        public float Threshold;
    }

    public delegate void MotionMaskRectChangedHandler(MotionMaskRect motionMaskRect);

    internal sealed class MotionMaskRectNativeWrapper : Owl.MotionMaskRectNativeHandle
    {
        public MotionMaskRectNativeWrapper(MotionMaskRectCore core) : base(core)
        {
        }
    }
}

namespace Owl
{
    internal unsafe partial class MotionMaskRectNativeHandle
    {
        /// <summary>
        /// Takes a native mask holding the core values.
        /// </summary>
        protected MotionMaskRectNativeHandle(GuiClr.ImagePanel.MotionMaskRectCore core)
        {
            pNative = (GuiClr.ImagePanel.MotionMaskRectNativeImpl*)Module1.@new((ulong)sizeof(GuiClr.ImagePanel.MotionMaskRectNativeImpl));
            *(GuiClr.ImagePanel.MotionMaskRectCore*)pNative = core;
        }

        /// <summary>
        /// Frees the native mask and empties the handle; a second call does nothing.
        /// </summary>
        private void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }
    }
}

/// <summary>
/// Plumbing for 009's MotionMaskRect: the core values of the native mask.
/// </summary>
internal unsafe partial class Module1
{
    internal static GuiClr.ImagePanel.MotionMaskRectCore* gui_image_MotionMaskRectCoreGet(GuiClr.ImagePanel.MotionMaskRectCore* mask) => mask;

    internal static byte gui_image_MotionMaskRectGetMaxIncludeRects(GuiClr.ImagePanel.MotionMaskRectCore* core) => core->MaxIncludeRects;

    internal static byte gui_image_MotionMaskRectGetMaxExcludeRects(GuiClr.ImagePanel.MotionMaskRectCore* core) => core->MaxExcludeRects;

    internal static byte gui_image_MotionMaskRectGetMaxTotalRects(GuiClr.ImagePanel.MotionMaskRectCore* core) => core->MaxTotalRects;

    internal static float gui_image_MotionMaskRectGetSensitivity(GuiClr.ImagePanel.MotionMaskRectCore* core) => core->Sensitivity;

    internal static void gui_image_MotionMaskRectSetSensitivity(GuiClr.ImagePanel.MotionMaskRectCore* core, float sensitivity) => core->Sensitivity = sensitivity;

    internal static float gui_image_MotionMaskRectGetThreshold(GuiClr.ImagePanel.MotionMaskRectCore* core) => core->Threshold;

    internal static void gui_image_MotionMaskRectSetThreshold(GuiClr.ImagePanel.MotionMaskRectCore* core, float threshold) => core->Threshold = threshold;
}
