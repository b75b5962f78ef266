/*
 * Wraps a transport RPC client that is fixed to the Login service of the Client domain, and offers
 * one asynchronous call for each remote method. The constructor copies the caller's Cfg into the
 * transport's own configuration. Each public method sends its request under its own C# method name
 * and passes the typed response callback straight through.
 */
using EagleCs;
using Net;
using Pb.Rpc.SvcLogin;

namespace CmnClient.Login {
  // An API for the Client Login service.
  public class RpcClient {
    private readonly Net.RpcClient mr_transportRpcClient;

    public RpcClient(Cfg cfg) {
      mr_transportRpcClient = new Net.RpcClient(new Net.RpcClient.Cfg {
        Domain = "Client",
        Service = "Login",
        Source = cfg.ClientId,
        Endpoint = cfg.Endpoint,
        Dest = cfg.Dest,
        DestGroup = cfg.DestGroup,
        SourceSession = cfg.SessionToken,
        SrpUsername = cfg.SrpUsername,
        SrpPassword = cfg.SrpPassword
      });
    }

    public void Initiate(InitiateReq req,
      Net.RpcClient.ResponseFn<InitiateRsp> fnRsp) {
      // GetCurrentMethod().Name gives this method's own name, here "Initiate", and that name is
      // used as the remote method name, so renaming any of these five methods changes what the
      // server is asked to run.
      var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
      mr_transportRpcClient.Request(method, req, fnRsp);
    }

    public void Authenticate(AuthenticateReq req,
      Net.RpcClient.ResponseFn<AuthenticateRsp> fnRsp) {
      var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
      mr_transportRpcClient.Request(method, req, fnRsp);
    }

    public void Finalize(FinalizeReq req,
      Net.RpcClient.ResponseFn<FinalizeRsp> fnRsp) {
      var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
      mr_transportRpcClient.Request(method, req, fnRsp);
    }

    public void Logout(LogoutReq req,
      Net.RpcClient.ResponseFn<LogoutRsp> fnRsp) {
      var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
      mr_transportRpcClient.Request(method, req, fnRsp);
    }

    public void ForceLogout(ForceLogoutReq req,
      Net.RpcClient.ResponseFn<ForceLogoutRsp> fnRsp) {
      var method = System.Reflection.MethodBase.GetCurrentMethod().Name;
      mr_transportRpcClient.Request(method, req, fnRsp);
    }

    /// <summary>
    /// Settings for one connection: ClientId becomes the transport's Source and SessionToken
    /// becomes its SourceSession.
    /// </summary>
    public struct Cfg {
      public Uuid ClientId { get; set; }

      public Net.Endpoint Endpoint { get; set; }
      public Uuid Dest { get; set; }
      public Uuid DestGroup { get; set; }
      public byte[] SessionToken { get; set; }
      public string SrpUsername { get; set; }
      public string SrpPassword { get; set; }
    } // struct Cfg
  }
}
