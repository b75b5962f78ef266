/*
 * Builds the header set for POST requests. The short form carries the session token and content
 * type. The RPC form also carries accept, user agent, a request id, and the source and destination
 * nodes.
 */
using System.Net.Http.Headers;
using EagleClr;

namespace NetCs.Headers
{
    public class AvgPostHeaders : AvgHttpHeaders
    {
        public AvgPostHeaders(string sessionToken, string contentType)
        {
            Add(AvgHeaderDefs.k_sessionTokenHeader, sessionToken);
            Add(AvgHeaderDefs.k_contentTypeHeader, contentType);
        }

        public AvgPostHeaders(string sessionToken,
                              string clientId, string targetServerId,
                              string contentType,
                              string userAgent)
        {
            Add(AvgHeaderDefs.k_sessionTokenHeader, sessionToken);
            Add(AvgHeaderDefs.k_contentTypeHeader, contentType);
            // Accept repeats the content type, so the reply is requested in the same media type as
            // the body.
            Add(AvgHeaderDefs.k_acceptHeader, contentType);
            Add(AvgHeaderDefs.k_userAgentHeader, userAgent);
            // A new id is generated for each header set, so every RPC post carries its own.
            Add(AvgHeaderDefs.k_avgIdHeader, Uuid.Generate().ToString());
            Add(AvgHeaderDefs.k_avgSourceNodeHeader, clientId);
            Add(AvgHeaderDefs.k_avgDestinationNodeHeader, targetServerId);
        }
    }
}
