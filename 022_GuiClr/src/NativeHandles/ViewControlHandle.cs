/*
 * Holds one counted reference to a ClientSystemVC. Constructing with a non-null view, or assigning
 * from another handle, calls IncreaseRefCount. Clear or Dispose gives that reference back once,
 * through the IViewControlBase field. The same view is kept in two fields: as its class for
 * callers and as the interface used for releasing.
 */
using Microsoft.VisualC;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace NativeHandles
{
    /// <summary>
    /// An auto-reference-counting pointer wrapper for handling reference
    /// counted ClientSystemVC's.
    /// </summary>
    internal class ViewControlHandle : IDisposable
    {
        /// <summary>
        /// Both fields point at the same object or are both null. The constructor, Assign_ and
        /// op_Assign always set them together.
        /// </summary>
        private GuiClr.Client.ViewControls.ClientSystemVC m_pVC;
        private Owl.IViewControlBase m_pIVC;
        /// <summary>
        /// Destruct the object, if it exists.
        /// </summary>
        public void Clear()
        {
            // A reference is released only when a view is held. The fields are nulled after the
            // decrement, so repeated Clear or Dispose calls release just once.
            if (m_pVC != null)
            {
                if (m_pIVC != null)
                {
                    m_pIVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
        }

        /// <summary>
        /// Deference this pointer.
        /// </summary>
        /// <returns>Resultant object</returns>
        public GuiClr.Client.ViewControls.ClientSystemVC op_MemberSelection()
        {
            return m_pVC;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Construct an empty autopointer.
        /// </summary>
        public ViewControlHandle()
        {
        }

        public ViewControlHandle op_Assign(ViewControlHandle other)
        {
            GuiClr.Client.ViewControls.ClientSystemVC temp;
            // The old reference is saved and released only after the new one is counted. For
            // self-assignment with a count of 1 it goes 1 to 2 to 1, rather than reaching 0 and
            // disposing the view.
            Owl.IViewControlBase m_ptempIVC = m_pIVC;

            temp = other.m_pVC;
            if (temp != null)
            {
                m_pVC = temp;
                m_pIVC = temp;
                temp.IncreaseRefCount();

            }
            else
            {
                // An empty source empties this handle, and the previous view is still released
                // below.
                m_pVC = null;
                m_pIVC = null;
            }
            if (m_ptempIVC != null)
            {
                m_ptempIVC.DecreaseRefCount();
            }
            return this;
        }

        private void Assign_(GuiClr.Client.ViewControls.ClientSystemVC pVC)
        {
            // A reference is taken only for a non-null view. A null argument leaves the current
            // fields and count as they were.
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        /// <summary>
        /// Construct an autopointer to the given ClientSystemVC.
        /// </summary>
        /// <param name="pVC">ClientSystemVC to manage</param>
        public ViewControlHandle(GuiClr.Client.ViewControls.ClientSystemVC pVC)
        {
            // A null view gives an empty handle that Clear will not touch.
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                pVC.IncreaseRefCount();
            }
        }

        /// <summary>
        /// Return the contained ClientSystemVC pointer.
        /// </summary>
        /// <returns>ClientSystemVC pointer</returns>
        public GuiClr.Client.ViewControls.ClientSystemVC Get()
        {
            // Returns the view without adding a reference, so it stays counted only by this
            // handle.
            return m_pVC;
        }
    }
}
