/*
 * Declares two server calls, NotifyAnalyticsFaceMatch and NotifyAnalyticsFacetMatch, each with its
 * own request and both returning this namespace's GeneralRsp, not the SvcAnalytics one.
 */
namespace Pb.Rpc.Server.SvcAnalyticsRules
{
	public interface IAnalyticsRules
    {
        global::Pb.Rpc.Server.SvcAnalyticsRules.GeneralRsp NotifyAnalyticsFaceMatch(global::Pb.Rpc.Server.SvcAnalyticsRules.NotifyAnalyticsFaceMatchReq request);
        global::Pb.Rpc.Server.SvcAnalyticsRules.GeneralRsp NotifyAnalyticsFacetMatch(global::Pb.Rpc.Server.SvcAnalyticsRules.NotifyAnalyticsFacetMatchReq request);
    }
	
}
