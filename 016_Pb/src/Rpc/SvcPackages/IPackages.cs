using Pb.Rpc.SvcPackages;

namespace Pb.Rpc.SvcPackages
{
  /// <summary>
  /// RPC definition for the Packages service
  /// </summary>
  public interface IPackages
  {
    /// <summary>
    /// Upgrade installs packages and Remove uninstalls them.
    /// </summary>
    UpgradeRsp Upgrade(UpgradeReq request);
    RemoveRsp Remove(RemoveReq request);
  };
}
