/*
 * Declares the server cloud contract with seven calls matching the client ICloud names. Every
 * request and response type here comes from Pb.Rpc.Server.SvcCloud, so the two sides do not share
 * message classes.
 */
namespace Pb.Rpc.Server.SvcCloud
{
    public interface ICloud
    {
        global::Pb.Rpc.Server.SvcCloud.ClaimRsp CloudClaim(global::Pb.Rpc.Server.SvcCloud.ClaimReq request);
        /// <summary>
        /// CloudUnclaim comes second here and fourth in the client interface; the order of members
        /// in a C# interface has no effect on implementations.
        /// </summary>
        global::Pb.Rpc.Server.SvcCloud.UnclaimRsp CloudUnclaim(global::Pb.Rpc.Server.SvcCloud.UnclaimReq request);
        global::Pb.Rpc.Server.SvcCloud.AnonymousClaimRsp CloudAnonymousClaim(global::Pb.Rpc.Server.SvcCloud.AnonymousClaimReq request);
        global::Pb.Rpc.Server.SvcCloud.AnonymousClaimStatusUpdateRsp CloudAnonymousClaimStatusUpdate(global::Pb.Rpc.Server.SvcCloud.AnonymousClaimStatusUpdateReq request);
        global::Pb.Rpc.Server.SvcCloud.UpdateConnectionRsp UpdateConnection(global::Pb.Rpc.Server.SvcCloud.UpdateConnectionReq request);
        global::Pb.Rpc.Server.SvcCloud.OpenDataSegmentSubscriptionRsp OpenDataSegmentSubscription(global::Pb.Rpc.Server.SvcCloud.OpenDataSegmentSubscriptionReq request);
        global::Pb.Rpc.Server.SvcCloud.CloseDataSegmentSubscriptionRsp CloseDataSegmentSubscription(global::Pb.Rpc.Server.SvcCloud.CloseDataSegmentSubscriptionReq request);
    }
}
