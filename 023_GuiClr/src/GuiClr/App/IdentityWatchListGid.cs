/*
 * Wraps a native identity watch list id block in the managed Gid hierarchy. The handle owns the
 * pointer and frees it from its finalizer, and the cluster layer exposes a cluster id property.
 * The leaf adds creation over a fresh random uuid and a type tag.
 */
using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    public unsafe class IdentityWatchListGidHandle : Gid
    {
        private CmnSys.IdentityWatchListGidInterop* m_gid;

        protected unsafe IdentityWatchListGidHandle(CmnSys.IdentityWatchListGidInterop* id)
        {
            // Stores the pointer unchecked; from now on the finalizer of this object is
            // responsible for it.
            m_gid = id;
        }

        ~IdentityWatchListGidHandle()
        {
            Dispose(false);
        }

        private void FreeNative()
        {
            CmnSys.IdentityWatchListGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                pGid->Destruct();
                // Destructs before the sized delete of 16 bytes, so the destructor never sees
                // freed memory.
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.IdentityWatchListGidInterop* NativeGid
        {
            get
            {
                return m_gid;
            }
        }

        protected override CmnSys.Gid* NativeBaseGid_
        {
            get
            {
                // The plain Gid view comes from the block's base part, so a null pointer here
                // would fault.
                return m_gid->GetBase()->AsGid();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // FreeNative is reached only with disposing false, the finalizer's call.
            if (!disposing)
            {
                FreeNative();
            }
        }
    }

    public unsafe class ClusterIdentityWatchListGid : IdentityWatchListGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterIdentityWatchListGid(CmnSys.IdentityWatchListGidInterop* id) : base(id)
        {

        }
    }

    public unsafe class IdentityWatchListGid : ClusterIdentityWatchListGid
    {
        public IdentityWatchListGid(CmnSys.IdentityWatchListGidInterop* id) : base(id)
        {

        }

        /// <summary>
        /// A new watch list id on the cluster (018 FaceWatchListManager): a fresh uuid.
        /// </summary>
        public static IdentityWatchListGid Generate(ClusterGid clusterGid)
        {
            // The cluster argument is not used; the block holds only the Guid.NewGuid value, so
            // each call yields a distinct id.
            return new IdentityWatchListGid((CmnSys.IdentityWatchListGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }
        public override GidType Type
        {
            get
            {
                // A fixed tag, the same for every instance of this class.
                return GidType.IdentityWatchList;
            }
        }
    }
}
