/*
 * Wraps a native data collection id block in the managed Gid hierarchy. The handle class stores
 * the pointer and frees it, the cluster layer adds a cluster id property, and the leaf class
 * reports its type and whether the id is empty. Each object takes over the block it is built with
 * and releases it from its finalizer.
 */
using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    public unsafe class DataCollectionGidHandle : Gid
    {
        private CmnSys.DataCollectionGidInterop* m_gid;

        protected unsafe DataCollectionGidHandle(CmnSys.DataCollectionGidInterop* id)
        {
            // The pointer is stored as given, with no check; from here this object owns the block.
            m_gid = id;
        }

        ~DataCollectionGidHandle()
        {
            Dispose(false);
        }

        private void FreeNative()
        {
            CmnSys.DataCollectionGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                // The destructor runs before the sized delete, so the memory is still live while
                // the block tears itself down.
                pGid->Destruct();
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.DataCollectionGidInterop* NativeGid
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
                // Reaches the plain Gid view through the block's base part, so the held pointer
                // must be non-null when this is read.
                return m_gid->GetBase()->AsGid();
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The block is released only on the finalizer path, where disposing is false.
            if (!disposing)
            {
                FreeNative();
            }
        }
    }

    public unsafe class ClusterDataCollectionGid : DataCollectionGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterDataCollectionGid(CmnSys.DataCollectionGidInterop* id) : base(id)
        {

        }
    }

    public unsafe class DataCollectionGid : ClusterDataCollectionGid
    {
        public DataCollectionGid(CmnSys.DataCollectionGidInterop* id) : base(id)
        {

        }
        public override GidType Type
        {
            get
            {
                return GidType.DataCollection;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Empty only when both the high and the low halves report empty; one half holding
                // a value makes the id non-empty.
                return NativeGid->GetHigh().IsEmpty() && NativeGid->GetLow().IsEmpty();
            }
        }
    }
}
