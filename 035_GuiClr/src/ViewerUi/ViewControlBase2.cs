/*
 * Base for view controls that own one native model. Initialize allocates raw native memory, has
 * the subclass build the model in it, then attaches callbacks and runs the Initialize_ hook.
 * Detach reverses this by running OnDetach_, clearing the callback list, and destroying and
 * freeing the model. A reference count updated with Interlocked disposes the object when it falls
 * to zero or below. Subclasses supply model construction and callback wiring.
 */
using System;
using System.Threading;
using boost;
using std;

namespace ViewerUi
{
    //**************************************************************************
    internal abstract partial class ViewControlBase2 : IViewControlBase, IDisposable
    //**************************************************************************
    {
        /// <summary>
        /// Null until Initialize succeeds, and null again after Detach.
        /// </summary>
        protected unsafe NativeModel* m_pModel;
        private unsafe CallbackList* m_pCbList;
        /// <summary>
        /// Changed only through Interlocked, so increments and decrements from different threads
        /// are not lost.
        /// </summary>
        private int m_refCount;

        //**********************************************************************
        protected abstract unsafe NativeModel* CreateModel_( NativeModel* pMemory );
        //**********************************************************************

        //**********************************************************************
        protected abstract void AttachCbs_();
        //**********************************************************************

        //**********************************************************************
        public unsafe void Initialize()
        //**********************************************************************
        {
            // The raw allocation is freed here only if CreateModel_ throws. After success it is
            // held through m_pModel and freed in Detach.
            NativeModel* pMemory = (NativeModel*)NativeModule.New( 4u );
            NativeModel* pModel;
            bool bComplete = false;
            try
            {
                // A failed allocation leaves pModel null, and initialization still continues with
                // a null model.
                pModel = ( pMemory != null ) ? CreateModel_( pMemory ) : null;
                bComplete = true;
            }
            finally
            {
                if ( ! bComplete )
                {
                    NativeModule.Delete( pMemory );
                }
            }

            // The model is stored before AttachCbs_ and Initialize_ run, so both can use m_pModel.
            m_pModel = pModel;
            AttachCbs_();
            Initialize_();
        }

        //**********************************************************************
        public unsafe void Detach()
        //**********************************************************************
        {
            // OnDetach_ runs first, while the callbacks and the model still exist.
            OnDetach_();

            CallbackList* pCbList = m_pCbList;
            if ( pCbList != null )
            {
                NativeModule.ClearCallbacks( pCbList );
            }

            NativeModel* pModel = m_pModel;
            if ( pModel != null )
            {
                // The model is destroyed before its memory is freed, and the field is cleared so a
                // second Detach leaves it alone.
                NativeModule.DestroyModel( pModel );
                NativeModule.Delete( pModel );
                m_pModel = null;
            }
        }

        //**********************************************************************
        public virtual int IncreaseRefCount()
        //**********************************************************************
        {
            return Interlocked.Increment( ref m_refCount );
        }

        //**********************************************************************
        public virtual void DecreaseRefCount()
        //**********************************************************************
        {
            // The decrement that reaches zero triggers disposal. For example, a count of 1 drops
            // to 0 and triggers Dispose; a count of 0 drops to -1 and disposes as well.
            if ( Interlocked.Decrement( ref m_refCount ) <= 0 )
            {
                Dispose();
            }
        }

        //**********************************************************************
        protected virtual int Initialize_()
        //**********************************************************************
        {
            return 0;
        }

        //**********************************************************************
        protected virtual void OnDetach_()
        //**********************************************************************
        {
        }

        //**********************************************************************
        public void Dispose()
        //**********************************************************************
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }
}
