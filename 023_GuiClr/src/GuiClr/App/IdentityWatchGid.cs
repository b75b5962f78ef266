/*
 * Wraps a native identity watch id block in the managed Gid hierarchy. The handle owns the pointer
 * and releases it from its finalizer, the cluster layer exposes a cluster id property, and the
 * leaf reports its type. It has no generator and no emptiness test.
 */
using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    public unsafe class IdentityWatchGidHandle : Gid
    {
        private CmnSys.IdentityWatchGidInterop* m_gid;

        protected unsafe IdentityWatchGidHandle(CmnSys.IdentityWatchGidInterop* id)
        {
            // The given pointer is kept as is, and this object becomes its owner.
            m_gid = id;
        }

        ~IdentityWatchGidHandle()
        {
            Dispose(false);
        }

        private void FreeNative()
        {
            CmnSys.IdentityWatchGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                pGid->Destruct();
                // Runs the native destructor first, then frees the 16-byte block.
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.IdentityWatchGidInterop* NativeGid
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
                return m_gid->GetBase()->AsGid();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Release happens only on the finalizer path, where disposing is false.
            if (!disposing)
            {
                FreeNative();
            }
        }
    }

    public unsafe class ClusterIdentityWatchGid : IdentityWatchGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterIdentityWatchGid(CmnSys.IdentityWatchGidInterop* id) : base(id)
        {

        }
    }

    public unsafe class IdentityWatchGid : ClusterIdentityWatchGid
    {
        public IdentityWatchGid(CmnSys.IdentityWatchGidInterop* id) : base(id)
        {

        }
        public override GidType Type
        {
            get
            {
                // Every instance of this class reports the same fixed tag.
                return GidType.IdentityWatch;
            }
        }
    }
}
