/*
 * Wraps a native face id block in the managed Gid hierarchy. The handle owns the pointer and frees
 * it, and the cluster layer exposes a cluster id property. The leaf class adds creation from a
 * fresh uuid, a type tag and an emptiness test.
 */
using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    public unsafe class FaceGidHandle : Gid
    {
        private CmnSys.FaceGidInterop* m_gid;

        protected unsafe FaceGidHandle(CmnSys.FaceGidInterop* id)
        {
            // Ownership of the block passes to this object, and its finalizer later frees it.
            m_gid = id;
        }

        ~FaceGidHandle()
        {
            Dispose(false);
        }

        private void FreeNative()
        {
            CmnSys.FaceGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                pGid->Destruct();
                // The block is destructed first and then its 16 bytes are freed; in the reverse
                // order the destructor would run on released memory.
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.FaceGidInterop* NativeGid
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
            // Only the finalizer, which passes false, reaches FreeNative here.
            if (!disposing)
            {
                FreeNative();
            }
        }
    }

    public unsafe class ClusterFaceGid : FaceGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterFaceGid(CmnSys.FaceGidInterop* id) : base(id)
        {

        }
    }

    public unsafe partial class FaceGid : ClusterFaceGid
    {
        public FaceGid(CmnSys.FaceGidInterop* id) : base(id)
        {

        }

        /// <summary>
        /// A new face id on the cluster (018 FaceWatchListManager): a fresh uuid.
        /// </summary>
        public static FaceGid Generate(ClusterGid clusterGid)
        {
            // The cluster argument is not passed on, so the new block holds just the random uuid,
            // and the returned object owns that block.
            return new FaceGid((CmnSys.FaceGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }
        public override GidType Type
        {
            get
            {
                return GidType.Face;
            }
        }
        public bool IsEmpty
        {
            get
            {
                // Both halves are tested; an id made by Generate holds a random uuid and so reads
                // as non-empty.
                return NativeGid->GetHigh().IsEmpty() && NativeGid->GetLow().IsEmpty();
            }
        }
    }
}
