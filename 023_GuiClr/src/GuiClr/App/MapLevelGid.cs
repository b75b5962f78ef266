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

        /// <summary>
        /// An id that knows the cluster it belongs to.
        /// </summary>
        protected ClusterMapLevelGid(CmnSys.MapLevelGidInterop* id, ClusterGid clusterGid) : base(id)
        {
            ToClusterGid = clusterGid;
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

        private MapLevelGid(CmnSys.MapLevelGidInterop* id, ClusterGid clusterGid) : base(id, clusterGid)
        {
        }

        /// <summary>
        /// A new id in a cluster: a fresh random uuid (ids here have no parent part; the id
        /// knows its cluster).
        /// </summary>
        public static MapLevelGid Generate(ClusterGid clusterGid)
        {
            return new MapLevelGid((CmnSys.MapLevelGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()), clusterGid);
        }

        /// <summary>
        /// The id of the level that a floor plan file names fmtId in a cluster: the same file id in
        /// the same cluster always gives the same id, so a re-imported plan updates its level.
        /// </summary>
        public static MapLevelGid GenerateWithFmtId(ClusterGid clusterGid, string fmtId)
        {
            Guid id = GidProtoConvert.NameBasedId(clusterGid, fmtId);
            return new MapLevelGid((CmnSys.MapLevelGidInterop*)GidProtoConvert.NewBlock(id), clusterGid);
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
