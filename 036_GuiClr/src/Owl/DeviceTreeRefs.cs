/*
 * Holds counted references to view controls and an owned native device-tree object. SitesViewRef
 * and MapViewRef each keep a control both as its concrete type and as IViewControlBase, calling
 * IncreaseRefCount when they take one and DecreaseRefCount when they let go, so each holder
 * accounts for one count. DeviceTreeNativeHandle owns a native pointer with its deleter and frees
 * both through Module1.ReleaseOwned. All three release in Dispose, reaching the same Clear from
 * either disposal path.
 */
using System;
using System.Windows.Forms;
using Owl;
using GuiClr;

namespace Owl
{
    public class SitesViewRef : IDisposable
    {

        private GuiClr.Client.ViewControls.SitesVC m_pVC;

        /// <summary>
        /// Same object as m_pVC, kept as the interface used for counting.
        /// </summary>
        private IViewControlBase m_pIVC;

        public SitesViewRef( GuiClr.Client.ViewControls.SitesVC pVC )
        {
            // A null control leaves the holder empty and takes no count.
            if ( pVC != null )
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                m_pIVC.IncreaseRefCount();
            }
        }

        public SitesViewRef()
        {
        }

        private void OnDispose()
        {
            Clear();
        }

        private void OnFinalize()
        {
            Clear();
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public SitesViewRef op_Assign( SitesViewRef other )
        {
            // Order matters: the new control gains its count before the old one loses its, so
            // assigning a holder to itself keeps the count above zero; a count of 1 goes to 2 and
            // back to 1.
            IViewControlBase iVC = m_pIVC;
            GuiClr.Client.ViewControls.SitesVC vc;
            // other must not be null; its control may be, which empties this holder after
            // releasing the old one.
            vc = other.m_pVC;
            m_pVC = vc;
            m_pIVC = vc;
            if ( vc != null )
            {
                m_pIVC.IncreaseRefCount();
            }
            if ( iVC != null )
            {
                iVC.DecreaseRefCount();
            }
            return this;
        }

        public void Clear()
        {
            // Counts are dropped once: after the fields are nulled, a second Clear does nothing.
            if ( m_pVC != null )
            {
                IViewControlBase iVC = m_pIVC;
                if ( iVC != null )
                {
                    iVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public GuiClr.Client.ViewControls.SitesVC op_MemberSelection()
        {
            // Returns the held control without changing its count; null when empty.
            return m_pVC;
        }

        private void Assign_( GuiClr.Client.ViewControls.SitesVC pVC )
        {
            // Any control already held is overwritten without DecreaseRefCount.
            if ( pVC != null )
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                m_pIVC.IncreaseRefCount();
            }
        }

        protected virtual void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		Boolean disposing )
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose( true );
            // Clear has already run, so finalization is skipped.
            System.GC.SuppressFinalize( this );
        }

    }

    public partial class DeviceTreeNativeHandle : IDisposable
    {

        /// <summary>
        /// Native object owned by this handle and freed together with m_pDeleter.
        /// </summary>
        unsafe GuiClr.DeviceTree.DeviceTreeNativeImpl * pNative;

        unsafe IAutoNativePtrDeleter * m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        private void OnDispose()
        {
            Clear();
        }

        private void OnFinalize()
        {
            Clear();
        }

        public unsafe GuiClr.DeviceTree.DeviceTreeNativeImpl * GetRef()
        {
            // Ownership stays here; the pointer is freed when Clear runs.
            return pNative;
        }

        protected virtual void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		Boolean disposing )
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose( true );
            System.GC.SuppressFinalize( this );
        }

    }

    /// <summary>
    /// Same counting rules as SitesViewRef, for a map view control.
    /// </summary>
    internal class MapViewRef : IDisposable
    {

        private GuiClr.Maps.MapVC m_pVC;

        private IViewControlBase m_pIVC;

        public MapViewRef( GuiClr.Maps.MapVC pVC )
        {
            if ( pVC != null )
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                m_pIVC.IncreaseRefCount();
            }
        }

        public MapViewRef()
        {
        }

        private void OnDispose()
        {
            Clear();
        }

        private void OnFinalize()
        {
            Clear();
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public MapViewRef op_Assign( MapViewRef other )
        {
            // The old control is released only after the new one is counted, so self-assignment
            // cannot drop it to zero.
            IViewControlBase iVC = m_pIVC;
            GuiClr.Maps.MapVC vc;
            vc = other.m_pVC;
            m_pVC = vc;
            m_pIVC = vc;
            if ( vc != null )
            {
                m_pIVC.IncreaseRefCount();
            }
            if ( iVC != null )
            {
                iVC.DecreaseRefCount();
            }
            return this;
        }

        public void Clear()
        {
            // Nothing happens when empty, so repeat calls change nothing.
            if ( m_pVC != null )
            {
                IViewControlBase iVC = m_pIVC;
                if ( iVC != null )
                {
                    iVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public GuiClr.Maps.MapVC op_MemberSelection()
        {
            return m_pVC;
        }

        private void Assign_( GuiClr.Maps.MapVC pVC )
        {
            // Overwrites any held control without releasing it.
            if ( pVC != null )
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                m_pIVC.IncreaseRefCount();
            }
        }

        protected virtual void Dispose( [System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		Boolean disposing )
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose( true );
            System.GC.SuppressFinalize( this );
        }

    }

}
