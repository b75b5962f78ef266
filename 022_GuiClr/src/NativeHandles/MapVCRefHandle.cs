/*
 * Holds a counted reference to a MapVC view control. Construction and assignment call
 * IncreaseRefCount on the control through IViewControlBase, and Clear, Dispose or the finalizer
 * call DecreaseRefCount once and then empty the fields.
 */
using System;
using System.Windows.Forms;
namespace NativeHandles
{
    internal class MapVCRefHandle : System.IDisposable
    {
        GuiClr.Maps.MapVC m_pVC;
        IViewControlBase m_pIVC;

        ~MapVCRefHandle()
        {
            Dispose(false);
        }

        public void Clear()
        {
            // A second call finds the fields null and does not decrement again.
            if (m_pVC != null)
            {
                IViewControlBase pIVC = m_pIVC;
                if (pIVC != null)
                {
                    pIVC.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
        }
        protected virtual void Dispose(System.Boolean disposing)
        {
            if (disposing)
            {
                Clear();
            }
            else
            {
                Clear();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Copying takes a reference of its own, so the two handles release independently.
        /// </summary>
        public MapVCRefHandle(MapVCRefHandle other)
        {
            GuiClr.Maps.MapVC pVC = other.m_pVC;
            if (pVC != null)
            {
                m_pVC = pVC;
                IViewControlBase pIVC = m_pVC;
                m_pIVC = pIVC;
                pIVC.IncreaseRefCount();
            }
        }

        public unsafe GuiClr.Maps.MapVC op_MemberSelection()
        {
            return m_pVC;
        }

        /// <summary>
        /// With a null argument nothing changes; otherwise the new control's count is raised.
        /// </summary>
        void Assign_(GuiClr.Maps.MapVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                IViewControlBase pIVC = m_pVC;
                m_pIVC = pIVC;
                pIVC.IncreaseRefCount();
            }
        }
        /// <summary>
        /// A null control yields an empty handle that holds no count.
        /// </summary>
        public MapVCRefHandle(GuiClr.Maps.MapVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                IViewControlBase pIVC = m_pVC;
                m_pIVC = pIVC;
                pIVC.IncreaseRefCount();
            }
        }

        public MapVCRefHandle()
        {
        }

        /// <summary>
        /// The new reference is incremented before the old one is decremented, so self-assignment
        /// never drops the count to zero in between; with a null source the old count is dropped
        /// and the fields are emptied.
        /// </summary>
        public MapVCRefHandle op_Assign(MapVCRefHandle other)
        {
            GuiClr.Maps.MapVC pVC;
            IViewControlBase pOldIVC = m_pIVC;
            pVC = other.m_pVC;
            if (pVC != null)
            {
                m_pVC = pVC;
                IViewControlBase pIVC = m_pVC;
                m_pIVC = pIVC;
                pIVC.IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }
            if (pOldIVC != null)
            {
                pOldIVC.DecreaseRefCount();
            }
            return this;
        }
    }
}
