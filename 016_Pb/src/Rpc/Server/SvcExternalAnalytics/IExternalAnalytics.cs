/*
 * Declares one server call, ForwardGenerateAppearanceInfo, mapping its request message to its
 * matching response message.
 */
namespace Pb.Rpc.Server.SvcExternalAnalytics
{
	public interface IExternalAnalytics
    {
        global::Pb.Rpc.Server.SvcExternalAnalytics.ForwardGenerateAppearanceInfoRsp ForwardGenerateAppearanceInfo(global::Pb.Rpc.Server.SvcExternalAnalytics.ForwardGenerateAppearanceInfoReq request);
    }
	
}
