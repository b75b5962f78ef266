/*
 * Callback signature for a completed face blob request, carrying the cluster, a result collector,
 * the protobuf add-face watch list request, the target watch list and a bulk completion handler.
 */
using GuiClr.App;
using GuiClr.Rpc.ProtoBufHelpers;

namespace GuiClr.ViewWindow
{
    public delegate void HandleFaceBlobRequestComplete(ClusterGid clusterGid,
                                                       IFaceAdditionResultCollector resultCollector,
                                                       ProtoBufAddFaceWatchListItemReq protoBufAddFaceWatchListItemReq,
                                                       IdentityWatchList watchList,
                                                       BulkAddFaceWatchListItemResponseCompletionHandler completionCb);
}
