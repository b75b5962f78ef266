using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public partial class AlarmGid
    {
        /// <summary>
        /// A new alarm id over a native id block holding the uuid; the cluster is the one the alarm
        /// is raised in.
        /// </summary>
        public unsafe AlarmGid(EagleClr.Uuid id, ClusterGid clusterGid) : base(NewBlock_(id))
        {
        }

        private static unsafe CmnSys.AlarmGidInterop* NewBlock_(EagleClr.Uuid id)
        {
            byte[] bytes = id.ToByteArray();
            var block = (CmnSys.AlarmGidInterop*)Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, (System.IntPtr)block, bytes.Length);
            return block;
        }
    }
}
