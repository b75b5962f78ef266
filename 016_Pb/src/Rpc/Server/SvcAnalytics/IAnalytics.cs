/*
 * Declares the server analytics contract with twelve calls. Each takes its own request type, but
 * all return the shared GeneralRsp. Six are Pause, TeachApply, TeachRestore and three learning
 * resets. The other six are Notify calls for entity creation, motion, tampering, events, unusual
 * activity and classified object anomalies.
 */
namespace Pb.Rpc.Server.SvcAnalytics
{
	public interface IAnalytics
    {
        /// <summary>
        /// Because every method here returns GeneralRsp, the response type does not tell which call
        /// produced it; only the request types differ from call to call.
        /// </summary>
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp Pause(global::Pb.Rpc.Server.SvcAnalytics.PauseReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp TeachApply(global::Pb.Rpc.Server.SvcAnalytics.TeachApplyReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp TeachRestore(global::Pb.Rpc.Server.SvcAnalytics.TeachRestoreReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp SelfLearningReset(global::Pb.Rpc.Server.SvcAnalytics.SelfLearningResetReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp UnusualMotionLearningReset(global::Pb.Rpc.Server.SvcAnalytics.UnusualMotionLearningResetReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp UnusualActivityLearningReset(global::Pb.Rpc.Server.SvcAnalytics.UnusualActivityLearningResetReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp NotifyAnalyticsEntityCreated(global::Pb.Rpc.Server.SvcAnalytics.NotifyAnalyticsEntityCreatedReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp NotifyAnalyticsMotion(global::Pb.Rpc.Server.SvcAnalytics.NotifyAnalyticsMotionReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp NotifyAnalyticsTampering(global::Pb.Rpc.Server.SvcAnalytics.NotifyAnalyticsTamperingReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp NotifyAnalyticsEvent(global::Pb.Rpc.Server.SvcAnalytics.NotifyAnalyticsEventReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp NotifyAnalyticsUnusualActivity(global::Pb.Rpc.Server.SvcAnalytics.NotifyAnalyticsUnusualActivityReq request);
        global::Pb.Rpc.Server.SvcAnalytics.GeneralRsp NotifyAnalyticsClassifiedObjectAnomaly(global::Pb.Rpc.Server.SvcAnalytics.NotifyAnalyticsClassifiedObjectAnomalyReq request);
    }
}
