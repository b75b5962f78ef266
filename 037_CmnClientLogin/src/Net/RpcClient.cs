using System;
using System.IO;
using System.Net;
using System.Threading;
using EagleCs;
using Pb.Net.Rpc;
using ProtoBuf;

namespace Net {
  /// <summary>
  /// Where a server answers PbRpc: host and port, over TLS or not.
  /// </summary>
  public struct Endpoint {
    public Endpoint(string host, int port, bool isSecure) {
      Host = host;
      Port = port;
      IsSecure = isSecure;
    }

    public string Host { get; }
    public int Port { get; }
    public bool IsSecure { get; }
    public bool IsEndpointSpecified { get { return !string.IsNullOrEmpty(Host) && Port > 0; } }
    public override string ToString() { return Host + ":" + Port; }
  }

  /// <summary>
  /// How a call went on the wire. IsOk means an answer came and was read; a refusal by the service
  /// itself is in the response header's application_error.
  /// </summary>
  public class RpcResult {
    public RpcResult(NetClr.Error error, string reason) {
      Error = error;
      Reason = reason;
    }

    public NetClr.Error Error { get; }
    public string Reason { get; }
    public bool IsOk { get { return Error == NetClr.Error.EV_SUCCESS; } }
  }

  /// <summary>
  /// PbRpc over HTTP for one service: each request is POST /rpc with a varint-prefixed ReqHdr then
  /// the message; the answer is a varint-prefixed RspHdr then the response, which is left out when
  /// the header carries an application error.
  /// </summary>
  public class RpcClient {
    public const string MediaType = "application/vnd.galrarel.pbrpc";
    public delegate void ResponseFn<T>(RpcResult rpcResult, RspHdr rspHdr, T rsp);

    private readonly Cfg mr_cfg;
    private int m_seq;

    public RpcClient(Cfg cfg) {
      mr_cfg = cfg;
    }

    /// <summary>Sends the request; fnRsp runs once, on another thread, with the outcome.</summary>
    public void Request<TReq, TRsp>(string method, TReq req, ResponseFn<TRsp> fnRsp) {
      var hdr = new ReqHdr {
        domain = mr_cfg.Domain,
        service = mr_cfg.Service,
        method = method,
        seq = (uint)Interlocked.Increment(ref m_seq),
        source = mr_cfg.Source.ToByteArray(),
        dest = mr_cfg.Dest.ToByteArray(),
        destGroup = mr_cfg.DestGroup.ToByteArray()
      };
      if (mr_cfg.SourceSession != null)
        hdr.sourceSession = mr_cfg.SourceSession;
      var body = new MemoryStream();
      Serializer.SerializeWithLengthPrefix(body, hdr, PrefixStyle.Base128);
      Serializer.Serialize(body, req);

      var request = new NetClr.HttpRequest {
        Host = mr_cfg.Endpoint.Host,
        HttpMethod = NetClr.HttpMethod.HttpMethodPost,
        HttpUri = "/rpc",
        UserAgent = "PbRpc/1.0"
      };
      request.SetOptionalCustomHeader("accept", MediaType);
      request.SetOptionalCustomHeader("x-avg-id", Guid.NewGuid().ToString());
      request.SetOptionalCustomHeader("x-avg-src-node", mr_cfg.Source.ToString());
      request.SetOptionalCustomHeader("x-avg-dst-node", mr_cfg.Dest.ToString());
      request.AttachContent(new NetClr.HttpMediaType { InternetMediaType = "application", InternetMediaSubType = "vnd.galrarel.pbrpc" }, body.ToArray());

      var client = new NetClr.HttpClient(new NetClr.HttpChannelConfig(), new NetClr.TcpChannelConfig {
        isSecure = mr_cfg.Endpoint.IsSecure,
        remoteEndpoint = mr_cfg.Endpoint.ToString(),
        remoteEndpointFqdn = mr_cfg.Endpoint.Host,
        srpUsername = mr_cfg.SrpUsername,
        srpPassword = mr_cfg.SrpPassword
      });
      client.SendRequest(request, (error, response) => {
        if (error != NetClr.Error.EV_SUCCESS || response.GetStatusCode() != (int)HttpStatusCode.OK) {
          fnRsp(new RpcResult(error == NetClr.Error.EV_SUCCESS ? NetClr.Error.EV_ERROR : error, "HTTP " + response.GetStatusCode()), null, default(TRsp));
          return;
        }
        RspHdr rspHdr;
        TRsp rsp = default(TRsp);
        try {
          var answer = new MemoryStream(response.GetBuffer());
          rspHdr = Serializer.DeserializeWithLengthPrefix<RspHdr>(answer, PrefixStyle.Base128);
          if (rspHdr.application_error == null)
            rsp = Serializer.Deserialize<TRsp>(answer);
        }
        catch (ProtoException e) {
          fnRsp(new RpcResult(NetClr.Error.EV_ERROR, e.Message), null, default(TRsp));
          return;
        }
        fnRsp(new RpcResult(NetClr.Error.EV_SUCCESS, null), rspHdr, rsp);
      });
    }

    /// <summary>
    /// The route of every request: domain and service, source client, destination server and
    /// cluster, the session token, and the SRP credentials of the channel.
    /// </summary>
    public struct Cfg {
      public string Domain { get; set; }
      public string Service { get; set; }
      public Uuid Source { get; set; }
      public Endpoint Endpoint { get; set; }
      public Uuid Dest { get; set; }
      public Uuid DestGroup { get; set; }
      public byte[] SourceSession { get; set; }
      public string SrpUsername { get; set; }
      public string SrpPassword { get; set; }
    }
  }

  /// <summary>
  /// The IAsyncResult of a Begin call: completed once with a result, which EndInvoke waits for
  /// and returns.
  /// </summary>
  public class RpcAsyncResult<TResult> : IAsyncResult {
    private readonly AsyncCallback m_asyncCallback;
    private readonly ManualResetEvent m_done = new ManualResetEvent(false);
    private int m_completed;
    private TResult m_result;

    public RpcAsyncResult(AsyncCallback asyncCallback, object asyncState) {
      m_asyncCallback = asyncCallback;
      AsyncState = asyncState;
    }

    public object AsyncState { get; }
    public WaitHandle AsyncWaitHandle { get { return m_done; } }
    public bool CompletedSynchronously { get; private set; }
    public bool IsCompleted { get { return m_completed != 0; } }

    public void SetAsCompletedResult(TResult result, bool completedSynchronously) {
      if (Interlocked.Exchange(ref m_completed, 1) != 0)
        throw new InvalidOperationException("The result can only be set once.");
      m_result = result;
      CompletedSynchronously = completedSynchronously;
      m_done.Set();
      m_asyncCallback?.Invoke(this);
    }

    public TResult EndInvoke() {
      m_done.WaitOne();
      return m_result;
    }
  }
}
