/*
 * Declares disposable operations on face watch lists within a cluster: adding, removing, modifying
 * and moving faces, adding, removing and modifying lists, and fetching a face image. Most single
 * operations report through GetWatchListRequestResultHandler with an error and the watch list and
 * face names, but AddFaceWatchListItem takes no callback. Bulk adding from files takes a
 * CancellationToken and reports progress with an IFaceAdditionResultCollector, whose completed and
 * total counts describe the upload.
 */
namespace GuiClr.App
{
    public delegate void GetWatchListRequestResultHandler(EagleClr.Error error, string watchListName, string faceName);

    /// <summary>
    /// This completion handler for bulk additions passes the collector and the target watch list.
    /// </summary>
    public delegate void BulkAddFaceWatchListItemResponseCompletionHandler(IFaceAdditionResultCollector resultCollector, IdentityWatchList watchList);
    public delegate void BulkUploadProgressHandler(IFaceAdditionResultCollector resultCollector);

    public delegate void GetFaceImageHandler(EagleClr.Error error, byte[] image);

    public interface IFaceWatchListManager : System.IDisposable
    {
        void AddFaceWatchListItem(ClusterGid cluster, IdentityFace face, IdentityWatchList watchList);
        void AddFaceWatchListItemsFromFiles(string[] fileNames, IdentityWatchList watchList, System.Threading.CancellationToken cancelToken, BulkUploadProgressHandler cb);
        void RemoveFaceWatchListItem(ClusterGid cluster, IdentityWatchList watchList, IdentityFace face, GetWatchListRequestResultHandler cb);
        void AddFaceWatchList(ClusterGid cluster, IdentityWatchList watchList, GetWatchListRequestResultHandler cb);
        void RemoveFaceWatchList(ClusterGid cluster, IdentityWatchList watchList, GetWatchListRequestResultHandler cb);
        void ModifyFaceWatchList(ClusterGid cluster, IdentityWatchList modifiedWatchList, IdentityFace addedFace, GetWatchListRequestResultHandler cb);
        void ModifyFace(ClusterGid cluster, IdentityFace modifiedFace, GetWatchListRequestResultHandler cb);
        void MoveFace(ClusterGid cluster, IdentityFace face, IdentityWatchList senderWatchList, IdentityWatchList receiverWatchList, GetWatchListRequestResultHandler cb);

        void GetFaceWatchListImage(FaceGid face, GetFaceImageHandler handler);
    }
}
