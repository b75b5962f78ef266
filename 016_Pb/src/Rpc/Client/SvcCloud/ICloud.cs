/*
 * Declares seven client cloud calls, each a request/response pair. Only the claim calls carry a
 * Cloud prefix, such as CloudClaim taking ClaimReq. UpdateConnection and the two data segment
 * subscription calls keep the bare message names.
 */
namespace Pb.Rpc.Client.SvcCloud
{
    public interface ICloud
    {
        global::Pb.Rpc.Client.SvcCloud.ClaimRsp CloudClaim(global::Pb.Rpc.Client.SvcCloud.ClaimReq request);
        global::Pb.Rpc.Client.SvcCloud.AnonymousClaimRsp CloudAnonymousClaim(global::Pb.Rpc.Client.SvcCloud.AnonymousClaimReq request);
        global::Pb.Rpc.Client.SvcCloud.AnonymousClaimStatusUpdateRsp CloudAnonymousClaimStatusUpdate(global::Pb.Rpc.Client.SvcCloud.AnonymousClaimStatusUpdateReq request);
        global::Pb.Rpc.Client.SvcCloud.UnclaimRsp CloudUnclaim(global::Pb.Rpc.Client.SvcCloud.UnclaimReq request);
        global::Pb.Rpc.Client.SvcCloud.UpdateConnectionRsp UpdateConnection(global::Pb.Rpc.Client.SvcCloud.UpdateConnectionReq request);
        /// <summary>
        /// OpenDataSegmentSubscription and CloseDataSegmentSubscription are separate calls, and
        /// nothing in this interface ties a close to its open.
        /// </summary>
        global::Pb.Rpc.Client.SvcCloud.OpenDataSegmentSubscriptionRsp OpenDataSegmentSubscription(global::Pb.Rpc.Client.SvcCloud.OpenDataSegmentSubscriptionReq request);
        global::Pb.Rpc.Client.SvcCloud.CloseDataSegmentSubscriptionRsp CloseDataSegmentSubscription(global::Pb.Rpc.Client.SvcCloud.CloseDataSegmentSubscriptionReq request);
    }
	
}
