using System;

namespace GuiClr.App
{
    public unsafe partial class FaceGid
    {
        /// <summary>
        /// The face id a directory path names in its text form (021's watch-list panel); as in
        /// Generate, the cluster is not kept in the id.
        /// </summary>
        public FaceGid(string id, ClusterGid clusterGid)
            : this((CmnSys.FaceGidInterop*)GidProtoConvert.NewBlock(Guid.Parse(id)))
        {
        }
    }
}
