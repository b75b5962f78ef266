using System.Runtime.InteropServices;

namespace GuiClr.App
{
    public partial class SavedViewGid
    {
        /// <summary>
        /// The id of a view that has not been saved yet.
        /// </summary>
        public static readonly SavedViewGid EmptyGid = new SavedViewGid(new EagleClr.Uuid(System.Guid.Empty), null);

        /// <summary>
        /// A saved view id over a native id block holding the uuid, in the cluster the view is
        /// saved to.
        /// </summary>
        public unsafe SavedViewGid(EagleClr.Uuid id, ClusterGid clusterGid) : base(IdBlock.New<CmnSys.SavedViewGidInterop>(id.ToByteArray()), clusterGid)
        {
        }

        public static SavedViewGid Generate(ClusterGid clusterGid)
        {
            return new SavedViewGid(EagleClr.Uuid.Generate(), clusterGid);
        }

        /// <summary>
        /// The shared session that a view opened shared by the timeline uses: the same id block.
        /// </summary>
        public unsafe SharedViewSessionGid ToSharedViewSessionGid
        {
            get { return new SharedViewSessionGid(IdBlock.New<CmnSys.SharedViewSessionGidInterop>(IdBlock.Bytes(NativeGid))); }
        }
    }

    public partial class SharedViewSessionGid
    {
        public unsafe SharedViewSessionGid(EagleClr.Uuid id, ClusterGid clusterGid) : base(IdBlock.New<CmnSys.SharedViewSessionGidInterop>(id.ToByteArray()))
        {
        }

        /// <summary>
        /// A new session id in the cluster of the session that is invited.
        /// </summary>
        public static SharedViewSessionGid Generate(ClusterGid clusterGid)
        {
            return new SharedViewSessionGid(EagleClr.Uuid.Generate(), clusterGid);
        }
    }

    /// <summary>
    /// The 16-byte native id blocks behind the saved-view and shared-session ids.
    /// </summary>
    internal static unsafe class IdBlock
    {
        public static T* New<T>(byte[] bytes) where T : unmanaged
        {
            var block = (T*)Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, (System.IntPtr)block, bytes.Length);
            return block;
        }

        public static byte[] Bytes<T>(T* block) where T : unmanaged
        {
            byte[] bytes = new byte[16];
            Marshal.Copy((System.IntPtr)block, bytes, 0, bytes.Length);
            return bytes;
        }
    }
}
