/*
 * Declares the SharedView RPC contract, one request message to one response per call, covering
 * view sharing, update control, and collaboration requests and answers.
 */
using Pb.Rpc.SvcSharedView;

namespace Pb.Rpc.SvcSharedView
{
  /// <summary>
  /// RPC definition for the SharedView service
  /// </summary>
  public interface ISharedView
  {
    ShareSavedViewRsp ShareSavedView(ShareSavedViewReq request);
    CloseSharedViewRsp CloseSharedView(CloseSharedViewReq request);
    SetUpdatesRsp SetUpdates(SetUpdatesReq request);
    RequestCollaborationRsp RequestCollaboration(RequestCollaborationReq request);
    AnswerCollaborationRsp AnswerCollaboration(AnswerCollaborationReq request);
  };
}
