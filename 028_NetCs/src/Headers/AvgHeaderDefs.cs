/*
 * Names of the headers that the header classes add and that SrpHttpClient looks up. HttpHeaders
 * compares names case-insensitively, so the mixed casing does not affect those lookups.
 */
namespace NetCs.Headers
{
    public static class AvgHeaderDefs
    {
        public const string k_userAgentHeader = "user-agent";
        public const string k_sessionTokenHeader = "x-avg-session-token";
        public const string k_contentTypeHeader = "Content-Type";
        public const string k_ifMatchHeader = "If-Match";
        public const string k_acceptHeader = "accept";
        public const string k_avgIdHeader = "x-avg-id";
        public const string k_avgSourceNodeHeader = "x-avg-src-node";
        public const string k_avgDestinationNodeHeader = "x-avg-dst-node";
    }
}
