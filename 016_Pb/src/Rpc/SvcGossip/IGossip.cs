using Pb.Rpc.SvcGossip;

namespace Pb.Rpc.SvcGossip
{
  /// <summary>
  /// RPC definition for the Gossip service
  /// </summary>
  public interface IGossip
  {
    /// <summary>
    /// Greeting and Closure open and end a gossip exchange.
    /// </summary>
    GreetingRsp Greeting(GreetingReq request);
    ClosureRsp Closure(ClosureReq request);
  };
}
