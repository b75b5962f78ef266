/*
 * Wraps a native identity provider id block in the managed Gid hierarchy. The handle stores the
 * pointer it is given and frees it from its finalizer, and the cluster layer exposes a cluster id
 * property. The leaf adds two ways to make ids over new blocks from GidProtoConvert.NewBlock, plus
 * a type tag and an emptiness test.
 */
using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    public unsafe class IdentityProviderGidHandle : Gid
    {
        private CmnSys.IdentityProviderGidInterop* m_gid;

        protected unsafe IdentityProviderGidHandle(CmnSys.IdentityProviderGidInterop* id)
        {
            // Takes the pointer without checking it; this object then owns the block.
            m_gid = id;
        }

        ~IdentityProviderGidHandle()
        {
            Dispose(false);
        }

        private void FreeNative()
        {
            CmnSys.IdentityProviderGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                pGid->Destruct();
                // The native destructor runs before the 16-byte sized delete, so the block is
                // still valid while it is torn down.
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.IdentityProviderGidInterop* NativeGid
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
                // Gives the base class the plain Gid view of the block, reached through its base
                // part.
                return m_gid->GetBase()->AsGid();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Frees only when disposing is false, which is how the finalizer calls it.
            if (!disposing)
            {
                FreeNative();
            }
        }
    }

    public unsafe class ClusterIdentityProviderGid : IdentityProviderGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterIdentityProviderGid(CmnSys.IdentityProviderGidInterop* id) : base(id)
        {

        }
    }

    public unsafe class IdentityProviderGid : ClusterIdentityProviderGid
    {
        public IdentityProviderGid(CmnSys.IdentityProviderGidInterop* id) : base(id)
        {
        }

        /// <summary>
        /// An id over the given uuid (the identity provider manager): ids here have no parent
        /// part, so the cluster adds nothing to it.
        /// </summary>
        public IdentityProviderGid(EagleClr.Uuid id, ClusterGid clusterGid) : this((CmnSys.IdentityProviderGidInterop*)GidProtoConvert.NewBlock(id))
        {
        }

        /// <summary>
        /// A new id: a fresh random uuid (ids here have no parent part, so the cluster, when
        /// given, adds nothing to it).
        /// </summary>
        public static IdentityProviderGid Generate(ClusterGid clusterGid)
        {
            // Each call makes a new block from Guid.NewGuid, so two calls give different ids.
            return new IdentityProviderGid((CmnSys.IdentityProviderGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }
        public override GidType Type
        {
            get
            {
                return GidType.IdentityProvider;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Needs both the high and the low half to be empty; either one holding a value
                // makes the id non-empty.
                return NativeGid->GetHigh().IsEmpty() && NativeGid->GetLow().IsEmpty();
            }
        }
    }
}
