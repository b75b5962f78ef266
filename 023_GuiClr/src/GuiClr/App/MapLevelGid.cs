using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    /// <summary>
    /// Holds a native map level identifier, freed by the finalizer.
    /// </summary>
    public unsafe class MapLevelGidHandle : Gid
    {
        private CmnSys.MapLevelGidInterop* m_gid;

        protected unsafe MapLevelGidHandle(CmnSys.MapLevelGidInterop* id)
        {
            m_gid = id;
        }

        ~MapLevelGidHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Destruct before delete; the block is 16 bytes and a null pointer is skipped.
        /// </summary>
        private void FreeNative()
        {
            CmnSys.MapLevelGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                pGid->Destruct();
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.MapLevelGidInterop* NativeGid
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

        /// <summary>
        /// Only the finalizer path (disposing false) frees the native identifier.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                FreeNative();
            }
        }
    }

    public unsafe class ClusterMapLevelGid : MapLevelGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterMapLevelGid(CmnSys.MapLevelGidInterop* id) : base(id)
        {

        }
    }

    /// <summary>
    /// Concrete map level identifier, tagged as MapLevel.
    /// </summary>
    public unsafe class MapLevelGid : ClusterMapLevelGid
    {
        public MapLevelGid(CmnSys.MapLevelGidInterop* id) : base(id)
        {

        }
        public override GidType Type
        {
            get
            {
                return GidType.MapLevel;
            }
        }
        /// <summary>
        /// Empty only when both the high and the low parts are empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return NativeGid->GetHigh().IsEmpty() && NativeGid->GetLow().IsEmpty();
            }
        }
    }
}
