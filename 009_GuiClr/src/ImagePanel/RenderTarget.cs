/*
 * Manages a render target backed by a native object. It sizes and activates the native source
 * image and exposes its visual once initialized. On disposal it destroys the native target before
 * disposing the wrapper that holds it. The static AnimationStarted schedules an animation-stopped
 * callback after the given duration.
 */
using System;

using System.Windows;
using System.Windows.Media;
using System.Runtime.InteropServices;
using Owl;
using NativeLayouts;
using Eagle;
using System.Windows.Threading;

namespace GuiClr.ImagePanel
{
    public partial class RenderTarget : IDisposable
    {
        public MetadataHandler MetadataChanged;

        public static void AnimationStarted(double animationDurationMs)
        {
            AnimationStarted();

            // The timer runs at Background priority on the current dispatcher, so
            // Module1.AnimationStopped runs after animationDurationMs, for example 250 ms, once
            // higher-priority dispatcher work is done.
            DispatcherTimer dt = new DispatcherTimer(DispatcherPriority.Background);
            dt.Tick += new EventHandler(Module1.AnimationStopped);
            TimeSpan ts = TimeSpan.FromMilliseconds(animationDurationMs);
            dt.Interval = ts;
            dt.Start();
        }

        public unsafe void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        unsafe protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The native render target is destructed first; the wrapper is disposed
                    // afterwards in the finally, which runs despite the return and even if the
                    // destruct throws.
                    DisposeUnmanaged();
                    return;
                }
                finally
                {
                    ((IDisposable)m_pNativeImplRenderTarget).Dispose();
                }
            }
        }

        private unsafe void DisposeUnmanaged()
        {
            RenderTargetNativeImpl* pNativeImplRenderTarget = NativeImpl;
            Module1.gui_panel_DestructRenderTarget((NativeBlock003*)pNativeImplRenderTarget);
        }

        public ContainerVisual VisualTarget 
        {
            get 
            { 
                // Stays null until m_bInitialized is set, even if m_visual already exists.
                return m_bInitialized ? m_visual : null; 
            }
        }

        public unsafe void SetSize(Size size)
        {
            // Resizing is skipped unless the handle is valid and the native target is visual. The
            // size is truncated to whole pixels: 640.7 by 480.2 gives a 640 by 480 source
            // rectangle.
            if (((RenderTargetNativeHandle)m_pNativeImplRenderTarget).IsValid() && Module1.gui_panel_RenderTargetIsVisual((NativeBlock003*)NativeImpl))
            {
                Int32Rect sourceRect = new Int32Rect(0, 0, (int)size.Width, (int)size.Height);
                Module1.gui_urct_PrepareSourceVector(Module1.gui_panel_RenderTargetGetSourceImage((NativeBlock003*)NativeImpl), sourceRect);
            }
        }

        public unsafe void SetActive([MarshalAs(UnmanagedType.U1)]bool active)
        {
            // Repeating the current state does nothing; on a change, the target renders once
            // before the native active flag is switched.
            if (m_bActive != active)
            {
                Render();
                Module1.gui_panel_SetRenderTargetActive(Module1.gui_panel_RenderTargetGetSourceImage((NativeBlock003*)NativeImpl), active);
                m_bActive = active;
            }
        }

        public void SetClearOnInactive([MarshalAs(UnmanagedType.U1)]bool bClearOnInactive)
        {
            m_bClearOnInactive = bClearOnInactive;
        }

        #region Properties

        private unsafe RenderTargetNativeImpl* NativeImpl { get { return ((RenderTargetNativeHandle)m_pNativeImplRenderTarget).GetRef(); } }

        #endregion
        uint m_monitors;
        //image stuff
        DrawingVisual m_visual;
        bool m_bInitialized;
        Size m_size;
        static UInt64 s_animationCounter = 0;

        bool m_bActive;
        bool m_bClearOnInactive;
        static UInt64 k_frameRateSamplingTime = 500;
        UInt64 m_lastRenderTimeMS;
        float m_lastFrameRate;
        UInt32 m_frameCount;
        uint m_lastUmdLearnProgress;

        readonly RenderTargetNativeWrapper m_pNativeImplRenderTarget;
    }
}
