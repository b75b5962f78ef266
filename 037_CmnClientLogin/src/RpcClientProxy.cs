/*
 * Adapts the callback-based Login RPC client to the .NET IAsyncResult pattern and turns protobuf
 * replies into result objects. Each operation has a Begin method that builds the request, sends it
 * and returns an RpcAsyncResult, plus a response handler that converts the reply and completes
 * that same object. It also has an End method and a blocking wrapper that calls Begin with no
 * callback and then EndInvoke. Initiate returns the login token that Authenticate and Finalize
 * take as input, and Finalize yields the Session.
 */
using System;
using System.Collections.Generic;
using EagleCs;
using CmnSys;
using Net;
using Pb.Net.Rpc;
using Pb.Rpc.SvcLogin;
using Pb.CmnSys.Login;

namespace CmnClient.Login {
  public class RpcClientProxy {
    /// <summary>
    /// Stays null when the constructor's endpoint is not specified; every Begin method then
    /// completes at once with a null result instead of sending anything.
    /// </summary>
    private RpcClient m_rpcClient;
    public RpcClientProxy(Uuid serverUuid, Uuid clusterId, Endpoint endpoint,
        Uuid clientId, string srpUsername, string srpPassword, byte[] sessionToken) {
      // When IsEndpointSpecified is false the proxy is still built, but it can make no network
      // calls and the RpcClient property returns null.
      if (endpoint.IsEndpointSpecified) {
        m_rpcClient = new RpcClient(new RpcClient.Cfg {
          ClientId = clientId,
          Endpoint = endpoint,
          Dest = serverUuid,
          DestGroup = clusterId,
          SessionToken = sessionToken,
          SrpUsername = srpUsername,
          SrpPassword = srpPassword,
        });
      }
    }

    public RpcClient RpcClient { get { return m_rpcClient; } }

    // Initiate ---------------------------------------------------------------
    public InitiateResult Initiate(string userName, CmnSys.ClientInfo clientInfo) {
      // BeginInitiate returns an RpcAsyncResult<InitiateResult> on both of its paths, so with no
      // callback the outcome is collected through EndInvoke.
      var ar = BeginInitiate(userName, clientInfo, null, null) as RpcAsyncResult<InitiateResult>;
      if (null != ar) {
        return ar.EndInvoke();
      }
      throw new System.Exception("Initiating server login failed with null response.");
    }

    public IAsyncResult BeginInitiate(string userName, CmnSys.ClientInfo clientInfo, AsyncCallback asyncCallback,
        object asyncState) {
      var asyncRes = new RpcAsyncResult<InitiateResult>(asyncCallback, asyncState);
      // Copies the client's id, the five version parts and the machine name into the wire message;
      // the client type is always sent as a user client, whatever clientInfo holds.
      var req = new InitiateReq();
      req.username = userName;
      req.client_info = new Pb.CmnSys.Login.ClientInfo();
      req.client_info.client_id = clientInfo.clientId.ToByteArray();
      req.client_info.client_type = Pb.CmnSys.Login.ClientType.CLIENT_TYPE_USER;
      req.client_info.client_version = new Pb.Eagle.Version();
      req.client_info.client_version.major = clientInfo.clientVersion.Major;
      req.client_info.client_version.minor = clientInfo.clientVersion.Minor;
      req.client_info.client_version.cycle = clientInfo.clientVersion.Cycle;
      req.client_info.client_version.release = clientInfo.clientVersion.Release;
      req.client_info.client_version.build = clientInfo.clientVersion.Build;
      req.client_info.client_machine_name = clientInfo.clientMachineName;
      // The lambda captures asyncRes so that the response handler completes the same object this
      // method returns; here true marks the completion with no transport, while the handlers pass
      // false.
      if (null != m_rpcClient)
        m_rpcClient.Initiate(req, (/*IN*/RpcResult rpcResult, /*IN*/RspHdr rspHdr, /*IN*/InitiateRsp rsp) => {
          InitiateRsp(asyncRes, rpcResult, rspHdr, rsp);
        });
      else
        asyncRes.SetAsCompletedResult(null, true);

      return asyncRes;
    }

    public InitiateResult EndInitiate(IAsyncResult ar) {
      // Returns null instead of throwing when ar came from a different operation, for example a
      // handle typed for AuthenticateResult.
      var asyncRes = ar as RpcAsyncResult<InitiateResult>;
      if (null != asyncRes)
        return asyncRes.EndInvoke();
      return null;
    }

    private void InitiateRsp(RpcAsyncResult<InitiateResult> ar, RpcResult rpcResult, RspHdr rspHdr,
        InitiateRsp rsp) {
      // Builds one client-side parameter object for each server entry. UNSPECIFIED is read as
      // legacy SHA1 and takes its nonce from legacy_sha1, and any type not listed adds nothing. A
      // null rsp leaves the list empty.
      var pars = new List<CmnSys.AuthInitParams>();
      if (null != rsp) {
        foreach (var param in rsp.@params) {
          switch (param.type) {
            case AuthType.AUTH_TYPE_UNSPECIFIED:
            case AuthType.AUTH_TYPE_LEGACY_SHA1:
              pars.Add(new AuthInitParamsSha1(param.legacy_sha1.nonce));
              break;
            case AuthType.AUTH_TYPE_SSO:
              pars.Add(new AuthInitParamsSso());
              break;
            case AuthType.AUTH_TYPE_LDAP:
              pars.Add(new AuthInitParamsLdap());
              break;
            case AuthType.AUTH_TYPE_SALTED:
              pars.Add(new AuthInitParamsSalted(param.salted.nonce, param.salted.salt,
                param.salted.iterations));
              break;
          }
        }
      }

      // A missing response gives an empty token rather than null.
      var loginToken = new byte[0];
      if (null != rsp)
        loginToken = rsp.login_token;


      // A Session object is always returned. It is filled only when a response exists, the RPC
      // reported OK and the response carries a session, and userId stays unset unless user_info is
      // present.
      var session = new Session();
      if ((null != rsp) && rpcResult.IsOk && (null != rsp.session)) {
        session.sessionToken = rsp.session.session_token;
        session.sessionId = new Uuid(rsp.session.session_id);
        session.clientInfo = new CmnSys.ClientInfo();
        session.clientInfo.clientId = new Uuid(rsp.session.client_info.client_id);
        session.clientInfo.clientVersion = new EagleCs.Version(
          rsp.session.client_info.client_version.major,
          rsp.session.client_info.client_version.minor,
          rsp.session.client_info.client_version.cycle,
          rsp.session.client_info.client_version.release,
          rsp.session.client_info.client_version.build);
        session.clientInfo.clientMachineName = rsp.session.client_info.client_machine_name;
        if (null != rsp.session.user_info)
          session.userId = new Uuid(rsp.session.user_info.user_id);
      }
      InitiateResult res = new InitiateResult(rpcResult, rspHdr, loginToken, pars, session);

      ar.SetAsCompletedResult(res, false);
    }

    // Authenticate -----------------------------------------------------------
    public AuthenticateResult Authenticate(byte[] loginToken, byte[] pwHash) {
      return (BeginAuthenticate(loginToken, pwHash, null, null) as
        RpcAsyncResult<AuthenticateResult>).EndInvoke();
    }

    public IAsyncResult BeginAuthenticate(byte[] loginToken, byte[] pwHash,
        AsyncCallback asyncCallback, object asyncState) {
      var asyncRes = new RpcAsyncResult<AuthenticateResult>(asyncCallback, asyncState);
      // pwHash is sent exactly as given under the legacy SHA1 auth type; no hashing happens here.
      var legacySha1 = new AuthReqParamsLegacySha1();
      legacySha1.password_hash = pwHash;
      var req = new AuthenticateReq();
      req.login_token = loginToken;
      req.@params = new AuthReqParams();
      req.@params.type = AuthType.AUTH_TYPE_LEGACY_SHA1;
      req.@params.legacy_sha1 = legacySha1;
      if (null != m_rpcClient)
        m_rpcClient.Authenticate(req, (/*IN*/RpcResult rpcResult, /*IN*/RspHdr rspHdr, /*IN*/AuthenticateRsp rsp) => {
          AuthenticateRsp(asyncRes, rpcResult, rspHdr, rsp);
        });
      else
        asyncRes.SetAsCompletedResult(null, true);

      return asyncRes;
    }

    public AuthenticateResult AuthenticateCredPair(byte[] loginToken, string username, string password) {
      return (BeginAuthenticateCredPair(loginToken, username, password, null, null) as
        RpcAsyncResult<AuthenticateResult>).EndInvoke();
    }

    public IAsyncResult BeginAuthenticateCredPair(byte[] loginToken, string username, string password,
        AsyncCallback asyncCallback, object asyncState) {
      var asyncRes = new RpcAsyncResult<AuthenticateResult>(asyncCallback, asyncState);
      // Sends the username and password as a credential pair tagged AUTH_TYPE_LDAP, through the
      // same Authenticate remote method and response handler that BeginAuthenticate uses.
      var credPair = new AuthReqParamsCredPair();
      credPair.username = username;
      credPair.password = password;
      var req = new AuthenticateReq();
      req.login_token = loginToken;
      req.@params = new AuthReqParams();
      req.@params.type = AuthType.AUTH_TYPE_LDAP;
      req.@params.cred_pair = credPair;
      if (null != m_rpcClient)
        m_rpcClient.Authenticate(req, (/*IN*/RpcResult rpcResult, /*IN*/RspHdr rspHdr, /*IN*/AuthenticateRsp rsp) => {
          AuthenticateRsp(asyncRes, rpcResult, rspHdr, rsp);
        });
      else
        asyncRes.SetAsCompletedResult(null, true);

      return asyncRes;
    }

    public AuthenticateResult EndAuthenticate(IAsyncResult ar) {
      var asyncRes = ar as RpcAsyncResult<AuthenticateResult>;
      if (null != asyncRes)
        return asyncRes.EndInvoke();
      return null;
    }

    private void AuthenticateRsp(RpcAsyncResult<AuthenticateResult> ar, RpcResult rpcResult,
        RspHdr rspHdr, AuthenticateRsp rsp) {

      // Picks a response parameter class by the reply's auth type; none of them receives data from
      // the reply, so only the kind is passed on. param stays null when rsp is null or the type is
      // not listed, and UNSPECIFIED maps to SHA1 as in InitiateRsp.
      AuthRspParams param = null;
      if (null != rsp) {
        switch (rsp.@params.type) {
          case AuthType.AUTH_TYPE_UNSPECIFIED:
          case AuthType.AUTH_TYPE_LEGACY_SHA1:
            param = new AuthRspParamsSha1();
            break;
          case AuthType.AUTH_TYPE_SSO:
            param = new AuthRspParamsSso();
            break;
          case AuthType.AUTH_TYPE_LDAP:
            param = new AuthRspParamsLdap();
            break;
          case AuthType.AUTH_TYPE_SALTED:
            param = new AuthRspParamsSalted();
            break;
        }
      }

      AuthenticateResult result = new AuthenticateResult(rpcResult, rspHdr, param);
      ar.SetAsCompletedResult(result, false);
    }

    // Finalize ---------------------------------------------------------------
    public FinalizeResult Finalize(byte[] loginToken) {
      return (BeginFinalize(loginToken, null, null) as
        RpcAsyncResult<FinalizeResult>).EndInvoke();
    }

    public IAsyncResult BeginFinalize(byte[] loginToken,
        AsyncCallback asyncCallback, object asyncState) {
      var asyncRes = new RpcAsyncResult<FinalizeResult>(asyncCallback, asyncState);
      var req = new FinalizeReq();
      req.login_token = loginToken;
      if (null != m_rpcClient)
        m_rpcClient.Finalize(req, (/*IN*/RpcResult rpcResult, /*IN*/RspHdr rspHdr, /*IN*/FinalizeRsp rsp) => {
          FinalizeRsp(asyncRes, rpcResult, rspHdr, rsp);
        });
      else
        asyncRes.SetAsCompletedResult(null, true);

      return asyncRes;
    }

    public FinalizeResult EndFinalize(IAsyncResult ar) {
      var asyncRes = ar as RpcAsyncResult<FinalizeResult>;
      if (null != asyncRes)
        return asyncRes.EndInvoke();
      return null;
    }

    private void FinalizeRsp(RpcAsyncResult<FinalizeResult> ar, RpcResult rpcResult, RspHdr rspHdr,
        FinalizeRsp rsp) {
      // Fills the Session only when a response exists and the RPC reported OK, otherwise the
      // result carries an empty Session; the field mapping is the same as the session copy in
      // InitiateRsp.
      var session = new Session();
      if ((null != rsp) && rpcResult.IsOk) {
        session.sessionToken = rsp.session.session_token;
        session.sessionId = new Uuid(rsp.session.session_id);
        session.clientInfo = new CmnSys.ClientInfo();
        session.clientInfo.clientId = new Uuid(rsp.session.client_info.client_id);
        session.clientInfo.clientVersion = new EagleCs.Version(
          rsp.session.client_info.client_version.major,
          rsp.session.client_info.client_version.minor,
          rsp.session.client_info.client_version.cycle,
          rsp.session.client_info.client_version.release,
          rsp.session.client_info.client_version.build);
        session.clientInfo.clientMachineName = rsp.session.client_info.client_machine_name;
        if (null != rsp.session.user_info)
          session.userId = new Uuid(rsp.session.user_info.user_id);
      }
      var result = new FinalizeResult(rpcResult, rspHdr, session);

      ar.SetAsCompletedResult(result, false);
    }

    // Logout -----------------------------------------------------------------
    public LogoutResult Logout() {
      return (BeginLogout(null, null) as RpcAsyncResult<LogoutResult>).EndInvoke();
    }

    public IAsyncResult BeginLogout(AsyncCallback asyncCallback, object asyncState) {
      var asyncRes = new RpcAsyncResult<LogoutResult>(asyncCallback, asyncState);
      // LogoutReq is sent empty; nothing in this call identifies the session beyond what the
      // transport was configured with.
      var req = new LogoutReq();
      if (null != m_rpcClient)
        m_rpcClient.Logout(req, (/*IN*/RpcResult rpcResult, /*IN*/RspHdr rspHdr, /*IN*/LogoutRsp rsp) => {
          LogoutRsp(asyncRes, rpcResult, rspHdr, rsp);
        });
      else
        asyncRes.SetAsCompletedResult(null, true);

      return asyncRes;
    }

    public LogoutResult EndLogout(IAsyncResult ar) {
      var asyncRes = ar as RpcAsyncResult<LogoutResult>;
      if (null != asyncRes)
        return asyncRes.EndInvoke();
      return null;
    }

    private void LogoutRsp(RpcAsyncResult<LogoutResult> ar, RpcResult rpcResult, RspHdr rspHdr,
        LogoutRsp rsp) {
      // Only the transport status and header are kept; the LogoutRsp body is not read.
      var result = new LogoutResult(rpcResult, rspHdr);
      ar.SetAsCompletedResult(result, false);
    }

  } // class RpcClientProxy
}
