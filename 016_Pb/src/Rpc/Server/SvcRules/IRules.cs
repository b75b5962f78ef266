/*
 * Declares five server rule calls, each from its own request to its own response.
 * StartRecordingCameras and StopRecordingCameras are separate calls, and the interface holds no
 * recording state that links them.
 */
namespace Pb.Rpc.Server.SvcRules
{
	public interface IRules
    {
        global::Pb.Rpc.Server.SvcRules.ExecuteActionRsp ExecuteAction(global::Pb.Rpc.Server.SvcRules.ExecuteActionReq request);
        global::Pb.Rpc.Server.SvcRules.GetLiveImageRsp GetLiveImage(global::Pb.Rpc.Server.SvcRules.GetLiveImageReq request);
        global::Pb.Rpc.Server.SvcRules.StartRecordingCamerasRsp StartRecordingCameras(global::Pb.Rpc.Server.SvcRules.StartRecordingCamerasReq request);
        global::Pb.Rpc.Server.SvcRules.StopRecordingCamerasRsp StopRecordingCameras(global::Pb.Rpc.Server.SvcRules.StopRecordingCamerasReq request);
        global::Pb.Rpc.Server.SvcRules.QueryEventStateRsp QueryEventState(global::Pb.Rpc.Server.SvcRules.QueryEventStateReq request);
    }
	
}
