using Pb.Rpc.SvcFirewall;

namespace Pb.Rpc.SvcFirewall
{
  /// <summary>
  /// RPC definition for the Firewall service
  /// </summary>
  public interface IFirewall
  {
    /// <summary>
    /// SetRules and GetRules exchange the firewall rule set; CheckVisibility and Hello check
    /// whether peers can be reached.
    /// </summary>
    SetRulesRsp SetRules(SetRulesReq request);
    GetRulesRsp GetRules(GetRulesReq request);
    CheckVisibilityRsp CheckVisibility(CheckVisibilityReq request);
    HelloRsp Hello(HelloReq request);
  };
}
