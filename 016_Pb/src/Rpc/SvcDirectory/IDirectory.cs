/*
 * Declares the Directory RPC contract: one request message in and one response out per call, with
 * no call order enforced by the interface.
 */
using Pb.Rpc.SvcDirectory;

namespace Pb.Rpc.SvcDirectory
{
  /// <summary>
  /// RPC definition for the Directory service
  /// </summary>
  public interface IDirectory
  {
    ViewOpenRsp ViewOpen(ViewOpenReq request);
    ViewRequestRsp ViewRequest(ViewRequestReq request);
    ViewRevertRsp ViewRevert(ViewRevertReq request);
    ViewCloseRsp ViewClose(ViewCloseReq request);
    QueryEntriesRsp QueryEntries(QueryEntriesReq request);
  };
}
