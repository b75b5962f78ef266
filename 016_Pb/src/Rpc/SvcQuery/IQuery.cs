using Pb.Rpc.SvcQuery;

namespace Pb.Rpc.SvcQuery
{
  /// <summary>
  /// RPC definition for the Query service
  /// </summary>
  public interface IQuery
  {
    /// <summary>
    /// Queries run in steps: Initiate starts one, Continue fetches more results and Abort stops it
    /// early.
    /// </summary>
    InitiateRsp Initiate(InitiateReq request);
    ContinueRsp Continue(ContinueReq request);
    AbortRsp Abort(AbortReq request);
  };
}
