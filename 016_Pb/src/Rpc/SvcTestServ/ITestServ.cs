/*
 * Declares the TestServ RPC contract, in which every operation is a single synchronous
 * request-to-response call with its own message pair.
 */
using Pb.Rpc.SvcTestServ;

namespace Pb.Rpc.SvcTestServ
{
  /// <summary>
  /// RPC definition for the TestServ service
  /// </summary>
  public interface ITestServ
  {
    CoordinatorAssistedDiscoveryRsp CoordinatorAssistedDiscovery(CoordinatorAssistedDiscoveryReq request);
    StatusSetEntriesRsp StatusSetEntries(StatusSetEntriesReq request);
    GetVsStatsRsp GetVsStats(GetVsStatsReq request);
    PingCheckRsp PingCheck(PingCheckReq request);
  };
}
