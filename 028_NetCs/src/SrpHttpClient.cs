/*
 * Sends GET and POST requests to one server through NetClr's HTTP client, which opens its own TCP
 * channel using the stored username and password. Each public method checks the base address,
 * builds an AvgGetHeaders or AvgPostHeaders set, and passes it to a private builder. The builder
 * creates an HttpRequest for the base host, copies the recognized headers onto it, attaches any
 * POST body and hands the request to HttpCall. HttpCall creates a new NetClr client per request
 * and returns a task that completes when that client's callback fires.
 */
using EagleClr;
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using NetCs.Headers;
using NetClr;

namespace NetCs
{
    /// <summary>
    /// Immutable values shared by every request of one SrpHttpClient. The username and password go
    /// into the TCP channel config, the session token into each header set, and the content type
    /// into POST headers.
    /// </summary>
    public class ClientSessionInfo
    {
        public ClientSessionInfo(string username, string password,
                                 string sessionToken, string contentType)
        {
            Username = username;
            Password = password;
            SessionToken = sessionToken;
            ContentType = contentType;
        }

        public string Username { get; }
        public string Password { get; }
        public string SessionToken { get; }
        public string ContentType { get; }
    }

    public class SrpHttpClient : ISrpHttpClient
    {
        /// <summary>
        /// The timeout in seconds serves as both the TCP connection timeout and the HTTP request
        /// timeout. baseAddress supplies the scheme, host and port, while fqdn is passed on
        /// separately as the remote endpoint's name.
        /// </summary>
        public SrpHttpClient(ClientSessionInfo userSessionInfo, Uri baseAddress,
                             string fqdn, float httpRequestTimeout_s = 60f)
        {
            m_sessionInfo = userSessionInfo;
            m_httpRequestTimeout_s = httpRequestTimeout_s;
            m_fqdn = fqdn;
            BaseAddress = baseAddress;
        }

        public Uri BaseAddress { get; }

        public Task<HttpResponseMessage> GetAsync(string requestPath)
        {
            // A null base address throws an SrpWebException with status 400 from the call itself,
            // before any task exists, rather than faulting the returned task.
            if (BaseAddress == null)
            {
                throw new SrpWebException("Base Uri Address was not " +
                                          "properly set before making " +
                                          "request")
                {
                    StatusCode = HttpStatusCode.BadRequest
                };
            }

            var headers = new AvgGetHeaders(m_sessionInfo.SessionToken);
            return MakeGetRequestAsync_(requestPath, headers);
        }

        public Task<HttpResponseMessage> GetIfMatchAsync(string requestPath,
                                                         string ifMatchPayload)
        {
            if (BaseAddress == null)
            {
                throw new SrpWebException("Base Uri Address was not " +
                                          "properly set before making " +
                                          "request")
                {
                    StatusCode = HttpStatusCode.BadRequest
                };
            }

            // The only difference from GetAsync is the added If-Match value.
            var headers = new AvgGetHeaders(m_sessionInfo.SessionToken,
                                            ifMatchPayload);
            return MakeGetRequestAsync_(requestPath, headers);
        }

        public Task<HttpResponseMessage> PostAsync(string requestPath,
                                                   HttpContent content)
        {
            if (BaseAddress == null)
            {
                throw new SrpWebException("Base Uri Address was not " +
                                          "properly set before making " +
                                          "request")
                {
                    StatusCode = HttpStatusCode.BadRequest
                };
            }

            // Plain posts send only the session token and the session's content type, with no
            // accept, user agent, id or node headers.
            var headers = new AvgPostHeaders(m_sessionInfo.SessionToken,
                                             m_sessionInfo.ContentType);
            return MakePostRequestAsync_(requestPath, content, headers);
        }

        public Task<HttpResponseMessage> RpcPostAsync(string clientId,
                                                      string targetServerId,
                                                      string userAgent,
                                                      string requestPath,
                                                      HttpContent content)
        {
            if (BaseAddress == null)
            {
                throw new SrpWebException("Base Uri Address was not " +
                                          "properly set before making " +
                                          "request")
                {
                    StatusCode = HttpStatusCode.BadRequest
                };
            }

            // The client and target ids become the source and destination node headers, and the
            // session's content type fills both Content-Type and accept.
            var headers = new AvgPostHeaders(m_sessionInfo.SessionToken,
                                             clientId, targetServerId,
                                             m_sessionInfo.ContentType,
                                             userAgent);
            return MakePostRequestAsync_(requestPath, content, headers);
        }

        private Task<HttpResponseMessage> MakeGetRequestAsync_(
            string requestPath, AvgGetHeaders headers)
        {
            // Only the host is taken from the base address here; the scheme and port reach the
            // connection through HttpCall's channel config.
            var request = new HttpRequest
            {
                Host = BaseAddress.Host,
                HttpMethod = NetClr.HttpMethod.HttpMethodGet
            };
            SetRequestHeaders_(request, headers);

            // requestPath is used as the URI exactly as given and is not combined with any path in
            // the base address.
            request.HttpUri = requestPath;
            return HttpCall(request);
        }

        private Task<HttpResponseMessage> MakePostRequestAsync_(
            string requestPath, HttpContent content, AvgPostHeaders headers)
        {
            var request = new HttpRequest
            {
                Host = BaseAddress.Host,
                HttpMethod = NetClr.HttpMethod.HttpMethodPost
            };
            SetRequestHeaders_(request, headers);

            // The media type comes from the first Content-Type value containing a slash. For
            // example, "application/x-protobuf" gives type "application" and subtype "x-protobuf",
            // and any text after a second slash is dropped. Without such a value the media type
            // keeps its defaults.
            var mediaType = new HttpMediaType();
            if (headers.Contains(AvgHeaderDefs.k_contentTypeHeader))
            {
                var mediaTypeString =
                    headers.GetValues(AvgHeaderDefs.k_contentTypeHeader)
                           .FirstOrDefault(s => s.Contains('/'));
                if (!string.IsNullOrEmpty(mediaTypeString))
                {
                    var mediaTypeParts = mediaTypeString.Split('/');
                    mediaType.InternetMediaType = mediaTypeParts[0];
                    mediaType.InternetMediaSubType = mediaTypeParts[1];
                }
            }
            
            // The body is read synchronously through Result, which blocks the calling thread until
            // the content is buffered.
            var contentBytes = content.ReadAsByteArrayAsync().Result;
            // An empty body is not attached, so the request goes out with no content and the media
            // type built above goes unused.
            if (contentBytes.Length != 0)
            {
                request.AttachContent(mediaType, contentBytes);
            }

            request.HttpUri = requestPath;
            return HttpCall(request);
        }

        /// <summary>
        /// Copies only the listed header names, taking the first value of each. User agent goes to
        /// the request's own property and the rest become custom headers. Content-Type is not
        /// copied here, because MakePostRequestAsync_ turns it into the attached content's media
        /// type.
        /// </summary>
        private void SetRequestHeaders_(HttpRequest request,
                                        Headers.AvgHttpHeaders requestHeaders)
        {
            if (requestHeaders.Contains(AvgHeaderDefs.k_userAgentHeader))
            {
                request.UserAgent = requestHeaders.GetValues(
                    AvgHeaderDefs.k_userAgentHeader).First();
            }
            if (requestHeaders.Contains(AvgHeaderDefs.k_sessionTokenHeader))
            {
                request.SetOptionalCustomHeader(
                    AvgHeaderDefs.k_sessionTokenHeader,
                    requestHeaders.GetValues(
                        AvgHeaderDefs.k_sessionTokenHeader).First());
            }
            if (requestHeaders.Contains(AvgHeaderDefs.k_ifMatchHeader))
            {
                request.SetOptionalCustomHeader(
                    AvgHeaderDefs.k_ifMatchHeader,
                    requestHeaders.GetValues(AvgHeaderDefs.k_ifMatchHeader).First());
            }
            if (requestHeaders.Contains(AvgHeaderDefs.k_acceptHeader))
            {
                request.SetOptionalCustomHeader(
                    AvgHeaderDefs.k_acceptHeader,
                    requestHeaders.GetValues(AvgHeaderDefs.k_acceptHeader).First());
            }
            if (requestHeaders.Contains(AvgHeaderDefs.k_avgIdHeader))
            {
                request.SetOptionalCustomHeader(
                    AvgHeaderDefs.k_avgIdHeader,
                    requestHeaders.GetValues(AvgHeaderDefs.k_avgIdHeader).First());
            }
            if (requestHeaders.Contains(AvgHeaderDefs.k_avgSourceNodeHeader))
            {
                request.SetOptionalCustomHeader(
                    AvgHeaderDefs.k_avgSourceNodeHeader,
                    requestHeaders.GetValues(AvgHeaderDefs.k_avgSourceNodeHeader).First());
            }
            if (requestHeaders.Contains(AvgHeaderDefs.k_avgDestinationNodeHeader))
            {
                request.SetOptionalCustomHeader(
                    AvgHeaderDefs.k_avgDestinationNodeHeader,
                    requestHeaders.GetValues(AvgHeaderDefs.k_avgDestinationNodeHeader).First());
            }
        }

        /// <summary>
        /// No caller passes bPartialResponse, so it stays false and every response is de-chunked.
        /// </summary>
        private Task<HttpResponseMessage> HttpCall(HttpRequest request,
                                                   bool bPartialResponse = false)
        {
            var tcpChannelParms = new TcpChannelConfig
            {
                isSecure = BaseAddress.Scheme == Uri.UriSchemeHttps,
                remoteEndpoint = $"{BaseAddress.Host}:{BaseAddress.Port}",
                remoteEndpointFqdn = m_fqdn,
                srpUsername = m_sessionInfo.Username,
                srpPassword = m_sessionInfo.Password,
                connectionTimeout_s = m_httpRequestTimeout_s
            };
            var httpChannelParms = new HttpChannelConfig
            {
                httpRequestTimeout_s = m_httpRequestTimeout_s,
                bDechunkResponses = !bPartialResponse,
            };

            // Task.Run given a lambda that returns a Task unwraps it, so the returned task
            // completes with the response when the NetClr callback fires, not when sending starts.
            // Each call gets a new NetClr client, which HttpRequestTask disposes once the result
            // is set.
            return Task.Run(() =>
            {
                var taskSource = new HttpRequestTask();
                taskSource.MakeRequest(
                    new NetClr.HttpClient(httpChannelParms, tcpChannelParms),
                    request);

                return taskSource.Task;
            });
        }

        private readonly ClientSessionInfo m_sessionInfo;
        private readonly float m_httpRequestTimeout_s;
        private readonly string m_fqdn;
    }

    /// <summary>
    /// Carries an HTTP status alongside the message, so callers can treat a setup failure like an
    /// HTTP error; the null-base-address checks set it to 400.
    /// </summary>
    public class SrpWebException : Exception
    {
        public SrpWebException(string message) : base(message) { }

        public HttpStatusCode StatusCode { get; set; }
        public byte[] Response { get; set; }
    }
}
