namespace GuiClr.App
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using EagleClr;
    using NativeLayouts;
    
    /// <summary>
    /// Owns the native implementation handle; disposing this manager deletes it.
    /// </summary>
    public class WebLinksManager : IDisposable
    {
        // Fields
        private readonly NativeObjectHandle m_nativeImpl;

        /// <summary>
        /// The web links of one cluster (018 GuiManager edits them, 026's delete command removes
        /// one). No native object stands behind it: changes go to the catalog's web link store,
        /// which tells the tree and the other listeners.
        /// </summary>
        public WebLinksManager(ClusterGid clusterGid)
        {
            // The store holds every cluster's links, and each link's id names its cluster.
        }

        public void AddUpdate(WebLinkInfo webLinkInfo)
        {
            Store_?.Apply(webLinkInfo, null);
        }

        public void Remove(WebLinkGid webLinkGid)
        {
            Store_?.Apply(null, webLinkGid);
        }

        private static WebLinkInfoStore Store_
        {
            get { return (GuiManagerBase.Instance?.SystemCatalog as SystemCatalog)?.WebLinkStore; }
        }
        
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDiposing)
        {
            if (bDiposing)
            {
                // The return inside try still runs the finally, so the handle is disposed even
                // when Dispose_ throws.
                try
                {
                    Dispose_();
                    return;
                }
                finally
                {
                    this.m_nativeImpl?.Dispose();
                }
            }
            // Reached only when finalizing; the handle is then left to its own finalizer.
            __Finalize();
        }
        
        private unsafe void __Finalize()
        {
        }
        
        private unsafe void Dispose_()
        {
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
