using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace NetClr {
  /// <summary>
  /// Transport results, with the values of the same names in EagleClr.Error.
  /// </summary>
  public enum Error {
    EV_SUCCESS = 0,
    EV_ERROR = -1,
    EV_TIMEOUT = -9,
    EV_CONNECTION_FAILED = -304,
    EV_RPC_TIMEOUT = -604
  }

  public enum HttpMethod {
    HttpMethodGet,
    HttpMethodPost,
    HttpMethodPut,
    HttpMethodDelete
  }

  /// <summary>The connection: host:port, whether it is TLS, and the SRP credentials of the session.</summary>
  public class TcpChannelConfig {
    public bool isSecure;
    public string remoteEndpoint;
    public string remoteEndpointFqdn;
    public string srpUsername;
    public string srpPassword;
    public float connectionTimeout_s = 60f;
  }

  public class HttpChannelConfig {
    public float httpRequestTimeout_s = 60f;
    public bool bDechunkResponses = true;
  }

  /// <summary>A content type split as type/subtype, e.g. application / vnd.galrarel.pbrpc.</summary>
  public class HttpMediaType {
    public string InternetMediaType { get; set; }
    public string InternetMediaSubType { get; set; }
    public override string ToString() { return InternetMediaType + "/" + InternetMediaSubType; }
  }

  public class HttpRequest {
    private readonly Dictionary<string, string> m_headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public string Host { get; set; }
    public HttpMethod HttpMethod { get; set; }
    /// <summary>The path and query, e.g. /rpc.</summary>
    public string HttpUri { get; set; }
    public string UserAgent { get; set; }
    public HttpMediaType ContentType { get; private set; }
    public byte[] Content { get; private set; }
    public IDictionary<string, string> Headers { get { return m_headers; } }

    public void SetOptionalCustomHeader(string name, string value) { m_headers[name] = value; }

    public void AttachContent(HttpMediaType mediaType, byte[] content) {
      ContentType = mediaType;
      Content = content;
    }
  }

  public class HttpResponse {
    private readonly int m_statusCode;
    private readonly byte[] m_buffer;

    public HttpResponse(int statusCode, byte[] buffer) {
      m_statusCode = statusCode;
      m_buffer = buffer ?? new byte[0];
    }

    /// <summary>0 when no answer came.</summary>
    public int GetStatusCode() { return m_statusCode; }
    public byte[] GetBuffer() { return m_buffer; }
  }

  public delegate void HttpResponseHandler(Error error, HttpResponse response);

  public interface IHttpClient {
    /// <summary>Sends the request; the handler runs once, on another thread, with the answer.</summary>
    void SendRequest(HttpRequest request, HttpResponseHandler handler);
  }

  /// <summary>
  /// HTTP to one server over the channel the configs give. The SRP credentials are kept for a TLS
  /// channel that takes them; .NET has none, so a secure channel is plain TLS.
  /// </summary>
  public class HttpClient : IHttpClient, IDisposable {
    private readonly HttpChannelConfig m_httpConfig;
    private readonly TcpChannelConfig m_tcpConfig;

    public HttpClient(HttpChannelConfig httpConfig, TcpChannelConfig tcpConfig) {
      m_httpConfig = httpConfig;
      m_tcpConfig = tcpConfig;
    }

    public void SendRequest(HttpRequest request, HttpResponseHandler handler) {
      Task.Run(() => {
        HttpResponse response;
        Error error = Send_(request, out response);
        handler(error, response);
      });
    }

    private Error Send_(HttpRequest request, out HttpResponse response) {
      var uri = (m_tcpConfig.isSecure ? "https://" : "http://") + m_tcpConfig.remoteEndpoint + request.HttpUri;
      var web = (HttpWebRequest)WebRequest.Create(uri);
      web.Method = request.HttpMethod == HttpMethod.HttpMethodPost ? "POST"
        : request.HttpMethod == HttpMethod.HttpMethodPut ? "PUT"
        : request.HttpMethod == HttpMethod.HttpMethodDelete ? "DELETE" : "GET";
      web.Timeout = (int)(1000 * m_httpConfig.httpRequestTimeout_s);
      web.UserAgent = request.UserAgent;
      foreach (var header in request.Headers) {
        if (string.Equals(header.Key, "accept", StringComparison.OrdinalIgnoreCase))
          web.Accept = header.Value;
        else
          web.Headers[header.Key] = header.Value;
      }
      try {
        if (request.Content != null) {
          web.ContentType = request.ContentType.ToString();
          using (var body = web.GetRequestStream())
            body.Write(request.Content, 0, request.Content.Length);
        }
        using (var answer = (HttpWebResponse)web.GetResponse()) {
          response = Read_(answer);
          return Error.EV_SUCCESS;
        }
      }
      catch (WebException e) {
        var answer = e.Response as HttpWebResponse;
        response = answer != null ? Read_(answer) : new HttpResponse(0, null);
        return answer != null ? Error.EV_SUCCESS
          : e.Status == WebExceptionStatus.Timeout ? Error.EV_TIMEOUT : Error.EV_CONNECTION_FAILED;
      }
    }

    private static HttpResponse Read_(HttpWebResponse answer) {
      var buffer = new MemoryStream();
      using (var body = answer.GetResponseStream())
        body.CopyTo(buffer);
      return new HttpResponse((int)answer.StatusCode, buffer.ToArray());
    }

    public void Dispose() { }
  }
}
