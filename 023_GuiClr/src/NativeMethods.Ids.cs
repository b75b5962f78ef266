/// <summary>
/// The typed id calls of the Gid wrappers (Gid.cs). Every typed id is the same 16-byte block as
/// its CmnSys.Gid view, so the views are the block itself and destroying one clears it.
/// </summary>
internal static unsafe partial class NativeMethods
{
    private static readonly void* s_emptyId = (void*)System.Runtime.InteropServices.Marshal.AllocHGlobal(k_idSize);

    static NativeMethods()
    {
        Clear_(s_emptyId);
    }

    internal static void* ClusterGidInterop_Get(void* self) => self;
    internal static void ClusterGid_Destroy(void* self) => Clear_(self);
    internal static void* ClusterGid_GetId(void* self) => self;
    internal static CmnSys.Gid* ClusterGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static bool CmnSys_Id_IsEmpty(void* id) => Compare_(id, s_emptyId) == 0;
    internal static void* DataFormatGidInterop_Get(void* self) => self;
    internal static void DataFormatGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* DataFormatGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* LprChannelGidInterop_Get(void* self) => self;
    internal static void LprChannelGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* LprChannelGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* LprWatchListGidInterop_Get(void* self) => self;
    internal static void LprWatchListGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* LprWatchListGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* MapGidInterop_Get(void* self) => self;
    internal static void MapGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* MapGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* SavedViewGidInterop_Get(void* self) => self;
    internal static void SavedViewGid_Destroy(void* self) => Clear_(self);
    internal static void* SavedViewGid_GetId1(void* self) => self;
    internal static void* SavedViewGid_GetId2(void* self) => self;
    internal static CmnSys.Gid* SavedViewGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* ServerGidInterop_Get(void* self) => self;
    internal static void ServerGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* ServerGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* SharedViewGidInterop_Get(void* self) => self;
    internal static void SharedViewGid_Destroy(void* self) => Clear_(self);
    internal static void* SharedViewGid_GetId1(void* self) => self;
    internal static void* SharedViewGid_GetId2(void* self) => self;
    internal static void* SharedViewGid_GetId3(void* self) => self;
    internal static CmnSys.Gid* SharedViewGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* SharedViewSessionGidInterop_Get(void* self) => self;
    internal static void SharedViewSessionGid_Destroy(void* self) => Clear_(self);
    internal static void* SharedViewSessionGid_GetId1(void* self) => self;
    internal static void* SharedViewSessionGid_GetId2(void* self) => self;
    internal static CmnSys.Gid* SharedViewSessionGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* SiteViewGidInterop_Get(void* self) => self;
    internal static void SiteViewGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* SiteViewGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* WatchGroupGidInterop_Get(void* self) => self;
    internal static void WatchGroupGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* WatchGroupGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* WatchItemGidInterop_Get(void* self) => self;
    internal static void WatchItemGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* WatchItemGid_ToGid(void* self) => (CmnSys.Gid*)self;
    internal static void* WebLinkGidInterop_Get(void* self) => self;
    internal static void WebLinkGid_Destroy(void* self) => Clear_(self);
    internal static CmnSys.Gid* WebLinkGid_ToGid(void* self) => (CmnSys.Gid*)self;
}
