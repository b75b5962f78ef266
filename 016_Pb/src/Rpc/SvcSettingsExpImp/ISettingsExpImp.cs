using Pb.Rpc.SvcSettingsExpImp;

namespace Pb.Rpc.SvcSettingsExpImp
{
  /// <summary>
  /// RPC definition for the SettingsExpImp service
  /// </summary>
  public interface ISettingsExpImp
  {
    /// <summary>
    /// Export and Import carry system settings between systems.
    /// </summary>
    ExportRsp Export(ExportReq request);
    ImportRsp Import(ImportReq request);
  };
}
