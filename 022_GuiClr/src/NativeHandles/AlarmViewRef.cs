using System;

namespace NativeHandles
{
    /// <summary>Reference-counted handle to an alarm view control</summary>
    public unsafe class AlarmViewRef
        : IDisposable
    {
        /// <summary>Construction from another handle</summary>
        public AlarmViewRef(AlarmViewRef other)
        {
            // Copying from an empty handle leaves this handle empty. Otherwise it takes its own
            // reference.
            GuiClr.Alarms.AlarmVC p = other.m_pVC;
            if (p != null)
            {
                m_pVC = p;
                m_pIVC = p;
                ((IViewControlBase)p).IncreaseRefCount();
            }
        }

        /// <summary>Construction from GuiClr version of VC</summary>
        public AlarmViewRef(GuiClr.Alarms.AlarmVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }

        /// <summary>Default constructor, NULL object</summary>
        public AlarmViewRef()
        {
        }

        /// <summary>Assignment</summary>
        public AlarmViewRef op_Assign(AlarmViewRef other)
        {
            // The new reference is taken before the old one is released, so assigning a handle to
            // itself never drops the count to zero in between.
            IViewControlBase pIVC = m_pIVC;

            GuiClr.Alarms.AlarmVC p = other.m_pVC;
            if (p != null)
            {
                m_pVC = p;
                m_pIVC = p;
                ((IViewControlBase)p).IncreaseRefCount();
            }
            else
            {
                m_pVC = null;
                m_pIVC = null;
            }

            // When the other handle is empty, the old reference is released and the fields are
            // emptied.
            if (pIVC != null)
            {
                // Decrease the original ref count
                pIVC.DecreaseRefCount();
            }

            return this;
        }

        /// <summary>Clear the view control</summary>
        public void Clear()
        {
            // Clear is safe to call repeatedly. After the first call both fields are null and
            // nothing is released again.
            if (m_pVC != null)
            {
                IViewControlBase r = m_pIVC;
                if (r != null)
                {
                    r.DecreaseRefCount();
                    m_pIVC = null;
                    m_pVC = null;
                }
            }
        }

        /// <summary>Access the platform VC</summary>
        public GuiClr.Alarms.AlarmVC op_MemberSelection()
        {
            return m_pVC;
        }

        /// <summary>Access the platform VC</summary>
		public GuiClr.Alarms.AlarmVC Get()
        {
            return m_pVC;
        }

        /// <summary>Assign a VC and take a reference to it</summary>
        private void Assign_(GuiClr.Alarms.AlarmVC pVC)
        {
            if (pVC != null)
            {
                m_pVC = pVC;
                m_pIVC = pVC;
                ((IViewControlBase)pVC).IncreaseRefCount();
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both paths release the reference, so a handle that is not disposed keeps its
                // view control alive.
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
            GC.SuppressFinalize(this);
        }

        /// <summary>Pointer to the platform VC, not owned here</summary>
        private GuiClr.Alarms.AlarmVC m_pVC;

        /// <summary>Reference-counted interface of the VC</summary>
        private IViewControlBase m_pIVC;
    }
}
