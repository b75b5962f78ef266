using GuiClr;

namespace Owl
{
    public abstract partial class RefCountedModel
    {
        /// <summary>
        /// Lets the model go: the engine hears no more from this control, and the model's storage is
        /// freed. A second call finds no model and does nothing.
        /// </summary>
        protected unsafe void Detach()
        {
            if (m_pModel == null)
                return;
            OnDetach_();
            Module1.delete(m_pModel, 16);
            m_pModel = null;
        }
    }

    internal sealed partial class IntCallbackInvoker
    {
        private unsafe void Destruct_()
        {
            Module1.delete(m_pParam1, 4);
            m_pParam1 = null;
        }
    }

    internal sealed partial class BoolCallbackInvoker
    {
        private unsafe void Destruct_()
        {
            Module1.delete(m_pParam1, 1);
            m_pParam1 = null;
        }
    }

    internal sealed partial class UuidErrorCallbackInvoker
    {
        /// <summary>
        /// Copies both arguments into blocks of their own, as the other invokers do, so they still
        /// exist when the callback runs later on the UI thread.
        /// </summary>
        public unsafe UuidErrorCallbackInvoker(RefCountedModel pRefClass, UuidErrorHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject,
            Eagle.Uuid* param1, int* param2)
          : base(pRefClass, pSynchronizationObject)
        {
            m_pDelegate = pDelegate;
            var pA0_ = (Eagle.Uuid*)Module1.@new((ulong)sizeof(Eagle.Uuid));
            if (pA0_ != null)
                *pA0_ = *param1;
            m_pParam1 = pA0_;
            var pA1_ = (int*)Module1.@new(4);
            if (pA1_ != null)
                *pA1_ = *param2;
            m_pParam2 = pA1_;
        }

        private unsafe void Destruct_()
        {
            Module1.delete(m_pParam1, (ulong)sizeof(Eagle.Uuid));
            Module1.delete(m_pParam2, 4);
            m_pParam1 = null;
            m_pParam2 = null;
        }
    }
}
