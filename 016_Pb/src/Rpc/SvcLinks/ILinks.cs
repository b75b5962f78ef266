using Pb.Rpc.SvcLinks;

namespace Pb.Rpc.SvcLinks
{
  /// <summary>
  /// RPC definition for the Links service
  /// </summary>
  public interface ILinks
  {
    /// <summary>
    /// Returns the links that point at one given target.
    /// </summary>
    GetLinksForTargetRsp GetLinksForTarget(GetLinksForTargetReq request);
  };
}
