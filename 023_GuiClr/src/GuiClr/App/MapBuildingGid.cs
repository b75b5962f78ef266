using System;
using System.Runtime.ExceptionServices;

namespace GuiClr.App
{
    /// <summary>
    /// Holds a native map building identifier, freed by the finalizer.
    /// </summary>
    public unsafe class MapBuildingGidHandle : Gid
    {
        private CmnSys.MapBuildingGidInterop* m_gid;

        protected unsafe MapBuildingGidHandle(CmnSys.MapBuildingGidInterop* id)
        {
            m_gid = id;
        }

        ~MapBuildingGidHandle()
        {
            Dispose(false);
        }

        /// <summary>
        /// Runs the native destructor, then frees 16 bytes; a null pointer is skipped.
        /// </summary>
        private void FreeNative()
        {
            CmnSys.MapBuildingGidInterop* pGid = m_gid;
            if (pGid != null)
            {
                pGid->Destruct();
                Module1.delete(pGid, 16ul);
            }
        }

        public CmnSys.MapBuildingGidInterop* NativeGid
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
        /// With disposing true nothing is freed; the release waits for finalization.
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

    public unsafe class ClusterMapBuildingGid : MapBuildingGidHandle
    {
        public override ClusterGid ToClusterGid
        {
            get;
        }

        public ClusterMapBuildingGid(CmnSys.MapBuildingGidInterop* id) : base(id)
        {

        }

        /// <summary>
        /// An id that knows the cluster it belongs to.
        /// </summary>
        protected ClusterMapBuildingGid(CmnSys.MapBuildingGidInterop* id, ClusterGid clusterGid) : base(id)
        {
            ToClusterGid = clusterGid;
        }
    }

    /// <summary>
    /// Concrete map building identifier, tagged as MapBuilding.
    /// </summary>
    public unsafe class MapBuildingGid : ClusterMapBuildingGid
    {
        public MapBuildingGid(CmnSys.MapBuildingGidInterop* id) : base(id)
        {

        }

        private MapBuildingGid(CmnSys.MapBuildingGidInterop* id, ClusterGid clusterGid) : base(id, clusterGid)
        {
        }

        /// <summary>
        /// A new id in a cluster: a fresh random uuid (ids here have no parent part; the id
        /// knows its cluster).
        /// </summary>
        public static MapBuildingGid Generate(ClusterGid clusterGid)
        {
            return new MapBuildingGid((CmnSys.MapBuildingGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()), clusterGid);
        }

        /// <summary>
        /// The id of the building that a floor plan file names fmtId in a cluster: the same file id in
        /// the same cluster always gives the same id, so a re-imported plan updates its building.
        /// </summary>
        public static MapBuildingGid GenerateWithFmtId(ClusterGid clusterGid, string fmtId)
        {
            Guid id = GidProtoConvert.NameBasedId(clusterGid, fmtId);
            return new MapBuildingGid((CmnSys.MapBuildingGidInterop*)GidProtoConvert.NewBlock(id), clusterGid);
        }
        public override GidType Type
        {
            get
            {
                return GidType.MapBuilding;
            }
        }

        /// <summary>
        /// True only if both the high and the low halves are empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return NativeGid->GetHigh().IsEmpty() && NativeGid->GetLow().IsEmpty();
            }
        }
    }


    /// <summary>
    /// Shares the building native type and reports Type as MapBuilding, so it cannot be told apart
    /// from a building by Type.
    /// </summary>
    public unsafe class MapOutdoorGid : MapBuildingGid
    {
        public MapOutdoorGid(CmnSys.MapBuildingGidInterop* id) : base(id)
        {

        }

        /// <summary>
        /// A new id: a fresh random uuid (ids here have no parent part, so the cluster, when
        /// given, adds nothing to it).
        /// </summary>
        public static new MapOutdoorGid Generate(ClusterGid clusterGid)
        {
            return new MapOutdoorGid((CmnSys.MapBuildingGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }
    }

    /// <summary>
    /// Same native type and Type value as MapBuilding; only the CLR type differs.
    /// </summary>
    public unsafe class MapNonLocatedGid : MapBuildingGid
    {
        public MapNonLocatedGid(CmnSys.MapBuildingGidInterop* id) : base(id)
        {

        }

        /// <summary>
        /// A new id: a fresh random uuid (ids here have no parent part, so the cluster, when
        /// given, adds nothing to it).
        /// </summary>
        public static new MapNonLocatedGid Generate(ClusterGid clusterGid)
        {
            return new MapNonLocatedGid((CmnSys.MapBuildingGidInterop*)GidProtoConvert.NewBlock(Guid.NewGuid()));
        }
    }
}
