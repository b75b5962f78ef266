/*
 * Result types that the login proxy hands back: each one keeps the transport RpcResult and the
 * response header and adds the data that one operation yields.
 */
using System.Collections.Generic;
using EagleCs;
using CmnSys;
using Net;
using Pb.Net.Rpc;

namespace CmnClient.Login {
  public class RpcResultBase {
    private Net.RpcResult m_rpcResult;
    private RspHdr m_rspHdr;

    public RpcResultBase(Net.RpcResult rpcResult, Pb.Net.Rpc.RspHdr rspHdr) {
      m_rpcResult = rpcResult;
      m_rspHdr = rspHdr;
    }

    public Net.RpcResult RpcResult { get { return m_rpcResult; } }
    public Pb.Net.Rpc.RspHdr RspHdr { get { return m_rspHdr; } }

  } // class RpcResultBase

  public class InitiateResult : RpcResultBase {
    public InitiateResult(Net.RpcResult rpcResult, Pb.Net.Rpc.RspHdr rspHdr, byte[] loginToken,
        List<AuthInitParams> params_, Session session_)
      : base(rpcResult, rspHdr) {
      LoginToken = loginToken;
      Params = params_;
      Session = session_;
    }

    /// <summary>
    /// The token to pass to the later Authenticate and Finalize calls; it is empty, not null, when
    /// no response arrived.
    /// </summary>
    public byte[] LoginToken { get; set; }
    public List<AuthInitParams> Params { get; set; }
    public Session Session { get; set; }
  }

  public class AuthenticateResult : RpcResultBase {
    public AuthenticateResult(Net.RpcResult rpcResult, Pb.Net.Rpc.RspHdr rspHdr, AuthRspParams arp)
      : base(rpcResult, rspHdr) {
      Params = arp;
    }

    /// <summary>
    /// Null when no response arrived or when the server's auth type is not one of the four handled
    /// kinds.
    /// </summary>
    public AuthRspParams Params { get; set; }
  }

  public class FinalizeResult : RpcResultBase {
    public FinalizeResult(Net.RpcResult rpcResult, Pb.Net.Rpc.RspHdr rspHdr, Session session)
      : base(rpcResult, rspHdr) {
      Session = session;
    }

    /// <summary>
    /// Application error code from the response header, or 0 when the header has none; a header
    /// whose application_error.error_code is 5 gives 5. Reading this needs a non-null RspHdr.
    /// </summary>
    public int Error {
      get { return (null != RspHdr.application_error) ? RspHdr.application_error.error_code : 0; }
    }

    public Session Session { get; set; }
  }

  public class LogoutResult : RpcResultBase {
    public LogoutResult(Net.RpcResult rpcResult, Pb.Net.Rpc.RspHdr rspHdr)
      : base(rpcResult, rspHdr) {}
  }
}
