/*
 * Builds the header set for GET requests. It always carries the session token, and adds an
 * If-Match value when the second constructor is used.
 */
namespace NetCs.Headers
{
    public class AvgGetHeaders : AvgHttpHeaders
    {
        public AvgGetHeaders(string sessionToken)
        {
            Add(AvgHeaderDefs.k_sessionTokenHeader, sessionToken);
        }

        public AvgGetHeaders(string sessionToken, string ifMatchPayload)
            : this(sessionToken)
        {
            Add(AvgHeaderDefs.k_ifMatchHeader, ifMatchPayload);
        }
    }
}
