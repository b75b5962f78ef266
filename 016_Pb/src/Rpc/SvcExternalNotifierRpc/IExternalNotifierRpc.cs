using Pb.Rpc.SvcExternalNotifierRpc;

namespace Pb.Rpc.SvcExternalNotifierRpc
{
  /// <summary>
  /// RPC definition for the ExternalNotifierRpc service
  /// </summary>
  public interface IExternalNotifierRpc
  {
    /// <summary>
    /// Sends a test message to a central station without needing a real event to happen.
    /// </summary>
    SendCentralStationTestMessageRsp SendCentralStationTestMessage(SendCentralStationTestMessageReq request);
  };
}
