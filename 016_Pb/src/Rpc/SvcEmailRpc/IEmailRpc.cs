using Pb.Rpc.SvcEmailRpc;

namespace Pb.Rpc.SvcEmailRpc
{
  /// <summary>
  /// Service for sending a test email built from a given event description and objects list.
  /// </summary>
  public interface IEmailRpc
  {
    /// <summary>
    /// Request the system to send a test email using the specified event description and objects list.
    /// </summary>
    /// <param name="request">
    /// request
    /// </param>
    /// <returns>
    /// SendTestEmailRsp
    /// </returns>
    SendTestEmailRsp SendTestEmail(SendTestEmailReq request);
  }
}
