using System.Runtime.InteropServices;
using GuiClr.Search;
using Interop.Layouts;

namespace GuiClr.Search
{
    /// <summary>
    /// The appearance search engine's answers as its callbacks hand them on: the query they answer
    /// and the facet tags, the results or the appearance information it found.
    /// </summary>
    internal unsafe delegate void FacetCapabilitiesResultHandler(CmnSys.QueryGidNative* queryId, Block24P* facetTags);

    internal unsafe delegate void AppearanceSearchResultsWithCancelHandler(CmnSys.QueryGidNative* queryId, NativeAdtBlock* results);

    internal unsafe delegate void AppearanceInfoWithCancelHandler(CmnSys.QueryGidNative* queryId, CmnSys.Query.AppearanceInfo_t* appearanceInfo);
}

namespace Owl
{
    /// <summary>
    /// Base of the appearance search callback invokers: keeps copies of the two native arguments
    /// (the caller's may be gone by the time the callback runs on the control's thread) and frees
    /// them when the invoker is disposed.
    /// </summary>
    internal abstract unsafe class AppearanceSearchInvoker<T1, T2> : CallbackInvoker where T1 : unmanaged where T2 : unmanaged
    {
        protected T1* m_pParam1;
        protected T2* m_pParam2;

        protected AppearanceSearchInvoker(RefCountedModel pRefClass, System.Windows.Forms.Control pSynchronizationObject, T1* param1, T2* param2)
          : base(pRefClass, pSynchronizationObject)
        {
            m_pParam1 = Copy_(param1);
            m_pParam2 = Copy_(param2);
        }

        private static TBlock* Copy_<TBlock>(TBlock* source) where TBlock : unmanaged
        {
            var pCopy = (TBlock*)Module1.@new((ulong)sizeof(TBlock));
            if (pCopy != null && source != null)
                *pCopy = *source;
            return pCopy;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            try
            {
                Module1.delete(m_pParam1, (ulong)sizeof(T1));
                Module1.delete(m_pParam2, (ulong)sizeof(T2));
                m_pParam1 = null;
                m_pParam2 = null;
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }

    internal sealed unsafe class OwlFacetInvoker : AppearanceSearchInvoker<CmnSys.QueryGidNative, Block24P>
    {
        private FacetCapabilitiesResultHandler m_pDelegate;

        public OwlFacetInvoker(RefCountedModel pRefClass, FacetCapabilitiesResultHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject,
            CmnSys.QueryGidNative* param1, Block24P* param2)
          : base(pRefClass, pSynchronizationObject, param1, param2)
        {
            m_pDelegate = pDelegate;
        }

        protected override void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2);
        }
    }

    internal sealed unsafe class OwlSearchInvoker : AppearanceSearchInvoker<CmnSys.QueryGidNative, NativeAdtBlock>
    {
        private AppearanceSearchResultsWithCancelHandler m_pDelegate;

        public OwlSearchInvoker(RefCountedModel pRefClass, AppearanceSearchResultsWithCancelHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject,
            CmnSys.QueryGidNative* param1, NativeAdtBlock* param2)
          : base(pRefClass, pSynchronizationObject, param1, param2)
        {
            m_pDelegate = pDelegate;
        }

        protected override void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2);
        }
    }

    internal sealed unsafe class OwlAppearanceInvoker : AppearanceSearchInvoker<CmnSys.QueryGidNative, CmnSys.Query.AppearanceInfo_t>
    {
        private AppearanceInfoWithCancelHandler m_pDelegate;

        public OwlAppearanceInvoker(RefCountedModel pRefClass, AppearanceInfoWithCancelHandler pDelegate, System.Windows.Forms.Control pSynchronizationObject,
            CmnSys.QueryGidNative* param1, CmnSys.Query.AppearanceInfo_t* param2)
          : base(pRefClass, pSynchronizationObject, param1, param2)
        {
            m_pDelegate = pDelegate;
        }

        protected override void DoInvoke_()
        {
            m_pDelegate(m_pParam1, m_pParam2);
        }
    }
}
