using System;

using System.Threading;

namespace NativeHandles
{
	/// <summary>
	/// Base class for any view controls, both complex and primitive
	/// </summary>
	unsafe abstract partial class ModelHostBase : IViewControlBase, IDisposable
	{
		#region attributes

		protected NativeModel5*		m_pModel;           // the model this control renders
        NativeCallbackList*         m_pCbList;          // callbacks required for the attached data model
		int							m_refCount;

		#endregion

		#region methods

		/// <summary>
		/// Interlocked keeps the count correct when references are added and released from
		/// different threads.
		/// </summary>
		public virtual int IncreaseRefCount()
		{
			return Interlocked.Increment(ref m_refCount);
		}

		public virtual void DecreaseRefCount()
		{
            // The host disposes itself once the count reaches zero; further releases drive the
            // count negative and call Dispose again.
            if (Interlocked.Decrement(ref m_refCount) <= 0 && this != null)
            {
                Dispose();
            }
		}

		protected abstract NativeModel5* CreateModel_(NativeModel5* p);	// implementation should create the concrete type of complex data model for this view
        protected virtual int Initialize_() { return 0; }				// allow implementations to modify the returned model data, return 0 on success, error code on failure
        protected virtual void OnDetach_() { }							// allows underlying implementations to perform any clean-up required when this view model is destructed
        protected abstract void AttachCbs_();                           // allows implementations to wire up the callback structures required to interact with the associated data models

        #endregion

        #region IDisposable members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region IComplexControl methods

        /// <summary>
        /// A small native block is allocated and handed to CreateModel_; it is freed here only if
        /// CreateModel_ throws. After that the callbacks are attached, then Initialize_ runs and
        /// its result is ignored.
        /// </summary>
        unsafe public void Initialize()
        {
            NativeModel5* pModel = (NativeModel5*)Module1.@new(8UL);
            bool bCompleted = false;
            NativeModel5* pCreated;

            try
            {
                if (pModel != null)
                    pCreated = CreateModel_(pModel);
                else
                    pCreated = null;

                bCompleted = true;
            }
            finally
            {
                if (bCompleted == false)
                    Module1.delete((void*)pModel);
            }

            m_pModel = pCreated;

            AttachCbs_();
            Initialize_();
        }
                
		#endregion
    }
}
