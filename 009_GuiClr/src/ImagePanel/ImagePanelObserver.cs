/*
 * Base class for objects that track an image panel's state and can manage overlays on it. Each
 * settable property stores the new value and then calls a matching protected virtual hook. Every
 * hook and mouse handler here does nothing, so subclasses override them to start, stop or change
 * overlays and to consume input. The view control is kept in one held instance that the setter
 * assigns into, and Dispose releases it. Subclasses raise DeviceChange through raise_DeviceChange.
 */
using HWND = System.IntPtr;
using CommandID = System.Int32;
using IHashSet = System.Collections.Generic.ISet<int>;
using uint8 = System.Byte;
using uint16 = System.UInt16;
using uint32 = System.UInt32;
using uint64 = System.UInt64;
using int8 = System.SByte;
using int16 = System.Int16;
using int32 = System.Int32;
using int64 = System.Int64;
using ZBool = System.Boolean;
using char8 = System.SByte;
using char16 = System.Char;
using float32 = System.Single;
using float64 = System.Double;
using Object = System.Object;
using Type = System.Type;
using Exception = System.Exception;
using ApplicationException = System.ApplicationException;
using ArgumentException = System.ArgumentException;
using ArgumentNullException = System.ArgumentNullException;
using IndexOutOfRangeException = System.IndexOutOfRangeException;
using InvalidOperationException = System.InvalidOperationException;
using NotSupportedException = System.NotSupportedException;
using NullReferenceException = System.NullReferenceException;
using ArithmeticException = System.ArithmeticException;
using DivideByZeroException = System.DivideByZeroException;
using OverflowException = System.OverflowException;
using System;
using System.Drawing;
using Owl;
using CmnSys;

namespace GuiClr.ImagePanel
{
    public class ImagePanelObserver : IDisposable
    {
        /// <summary>
        /// The field is readonly, so the setter changes its contents with op_Assign instead of
        /// replacing the reference.
        /// </summary>
        private readonly ViewControl m_pVC;
        private Size m_windowSize;
        private IImagePanelObserverHost m_pHost;
        private ZBool m_bImagePanelHot;
        private ZBool m_bShowCaptionBar;
        private uint32 m_enumeratedOverlays;

        #region public ViewControl ViewControl
        public ViewControl ViewControl
        {
            get
            {
                // Callers get a separate object built from the held one, not the field itself.
                return new ViewControl(m_pVC);
            }

            set
            {
                // The old state is captured before the assignment so the hook can compare old with
                // new. The using block disposes it once the hook returns, so overrides must not
                // keep pOldVC.
                using (ViewControl pOldVC = new ViewControl(m_pVC))
                {
                    m_pVC.op_Assign(value);
                    OnViewControlChanged_(pOldVC);
                }
            }
        }
        #endregion
        #region public Size WindowSize
        public Size WindowSize
        {
            get
            {
                return m_windowSize;
            }

            set
            {
                // Unlike the other setters, this one calls its hook on every set, even when the
                // size is unchanged.
                m_windowSize = value;
                OnWindowSizeChanged_();
            }
        }
        #endregion
        #region public IImagePanelObserverHost Host
        public IImagePanelObserverHost Host
        {
            get
            {
                return m_pHost;
            }

            set
            {
                // Compared by reference, so setting the same host again doesn't call the hook.
                if (m_pHost != value)
                {
                    m_pHost = value;
                    OnHostChanged_();
                }
            }
        }
        #endregion
        #region public bool ImagePanelHot
        public bool ImagePanelHot
        {
            get
            {
                return m_bImagePanelHot;
            }

            set
            {
                if (m_bImagePanelHot != value)
                {
                    m_bImagePanelHot = value;
                    OnImagePanelHotChanged_();
                }
            }
        }
        #endregion
        #region public bool ShowCaptionBar
        public bool ShowCaptionBar
        {
            get
            {
                return m_bShowCaptionBar;
            }

            set
            {
                if (m_bShowCaptionBar != value)
                {
                    m_bShowCaptionBar = value;
                    OnShowCaptionBarChanged_();
                }
            }
        }
        #endregion
        #region public uint EnumeratedOverlays
        public uint EnumeratedOverlays
        {
            get
            {
                return m_enumeratedOverlays;
            }

            set
            {
                if (m_enumeratedOverlays != value)
                {
                    m_enumeratedOverlays = value;
                    OnEnumeratedOverlaysChanged_();
                }
            }
        }
        #endregion
        #region Operations
        // Override these to handle mouse events
        // return TRUE if input is consumed, FALSE otherwise
        public virtual bool OnMouseMove(ref Point point)
        {
            return false;
        }

        public virtual bool OnMouseDown(ref Point point)
        {
            return false;
        }

        /// <summary>
        /// Mouse-up and mouse-leave return nothing, so unlike move and down they can't report that
        /// the input was consumed.
        /// </summary>
        public virtual void OnMouseUp(ref Point point)
        {
        }

        public virtual void OnMouseLeave()
        {
        }
        #endregion
        #region Event signatures
        public event DeviceChangeHandler DeviceChange;
        #endregion
        #region Event Broadcasters
        unsafe protected void raise_DeviceChange(DeviceAddress* value0)
        {
            // The delegate is copied into a local first, so a handler removed between the null
            // check and the call can't cause a call on null.
            DeviceChangeHandler _DeviceChange = DeviceChange;
            if (_DeviceChange != null)
            {
                _DeviceChange(value0);
            }
        }
        #endregion
        #region Implementation
        // Overridable overlay management methods - override this as necessary to
        // start, stop, and modify overlays
        protected virtual void OnViewControlChanged_(ViewControl pOldVC)
        {
        }

        protected virtual void OnWindowSizeChanged_()
        {
        }

        protected virtual void OnHostChanged_()
        {
        }

        protected virtual void OnImagePanelHotChanged_()
        {
        }

        protected virtual void OnShowCaptionBarChanged_()
        {
        }

        protected virtual void OnEnumeratedOverlaysChanged_()
        {
        }
        #endregion
        #region Dispose
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The held view control is released only on explicit disposal; on the finalizer
                // path nothing is freed here.
                m_pVC.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization matters only if a subclass declares a finalizer, since none
            // is declared here.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
