namespace GuiClr.App
{
    public partial class AlarmGid
    {
        /// <summary>
        /// A new alarm id over a native id block holding the uuid; the cluster is the one the alarm
        /// is raised in.
        /// </summary>
        public unsafe AlarmGid(EagleClr.Uuid id, ClusterGid clusterGid) : base((CmnSys.AlarmGidInterop*)GidProtoConvert.NewBlock(id), clusterGid)
        {
        }
    }
}
