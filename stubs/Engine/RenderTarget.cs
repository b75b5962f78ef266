// Stand-in for the native client engine's renderer behind 009's GuiClr.ImagePanel.RenderTarget
// (the engine is a host program that is not rebuilt here; see README). The renderer decoded the
// panel's stream and drew each frame into the target's visual; the stand-in decodes nothing, so the
// visual stays empty. It keeps the target's state (size, active, the frames it was asked to render
// and their rate) and the count of running animations, during which the engine rendered less.
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;

namespace GuiClr.ImagePanel
{
    public partial class RenderTarget
    {
        public RenderTarget()
        {
            m_pNativeImplRenderTarget = new RenderTargetNativeWrapper();
            m_visual = new DrawingVisual();
            m_size = Size.Empty;
            m_bInitialized = true;
        }

        public static void AnimationStarted()
        {
            ++s_animationCounter;
        }

        internal static void AnimationStopped()
        {
            if (s_animationCounter > 0)
                --s_animationCounter;
        }

        /// <summary>
        /// Renders the current frame (there is none here) and keeps the frame rate over the
        /// sampling window.
        /// </summary>
        public void Render()
        {
            ulong now = (ulong)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond);
            ++m_frameCount;
            ulong elapsed = now - m_lastRenderTimeMS;
            if (elapsed >= k_frameRateSamplingTime)
            {
                m_lastFrameRate = m_lastRenderTimeMS == 0 ? 0 : m_frameCount * 1000f / elapsed;
                m_lastRenderTimeMS = now;
                m_frameCount = 0;
            }
        }
    }
}

namespace NativeLayouts
{
    /// <summary>
    /// Opaque native view of a render target; code only points at it.
    /// </summary>
    [System.Runtime.CompilerServices.NativeCppClass, System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    public struct NativeBlock003
    {
        private long _storage;
    }
}

/// <summary>
/// The renderer's calls behind RenderTarget: with no native render target behind it, the target
/// is not a visual one and has no source image to prepare or activate.
/// </summary>
internal unsafe partial class Module1
{
    internal static void gui_panel_DestructRenderTarget(NativeLayouts.NativeBlock003* target)
    {
    }

    internal static bool gui_panel_RenderTargetIsVisual(NativeLayouts.NativeBlock003* target) => target != null;

    internal static void* gui_panel_RenderTargetGetSourceImage(NativeLayouts.NativeBlock003* target) => target;

    internal static void gui_urct_PrepareSourceVector(void* sourceImage, System.Windows.Int32Rect sourceRect)
    {
    }

    internal static void gui_panel_SetRenderTargetActive(void* sourceImage, bool active)
    {
    }

    /// <summary>
    /// The timer armed by RenderTarget.AnimationStarted fired: one animation is over.
    /// </summary>
    internal static void AnimationStopped(object sender, EventArgs e)
    {
        ((DispatcherTimer)sender).Stop();
        GuiClr.ImagePanel.RenderTarget.AnimationStopped();
    }
}
