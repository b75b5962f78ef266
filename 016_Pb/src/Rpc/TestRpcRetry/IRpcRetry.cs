using Pb.Rpc.TestRpcRetry;

namespace Pb.Rpc.TestRpcRetry
{
  /// <summary>
  /// Echo and EchoRetry use the same message types, so tests can compare plain calls with calls
  /// that go through retry handling.
  /// </summary>
  public interface IRpcRetry
  {
    /// <param name="request">
    /// The request should specify a string, which will be echoed in the response.
    /// </param>
    /// <returns>
    /// EchoRsp
    /// </returns>
    EchoRsp Echo(EchoReq request);

    /// <param name="request">
    /// The request should specify a string, which will be echoed in the response.
    /// </param>
    /// <returns>
    /// EchoRsp
    /// </returns>
    EchoRsp EchoRetry(EchoReq request);
  }
}
