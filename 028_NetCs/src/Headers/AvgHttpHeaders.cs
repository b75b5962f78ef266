/*
 * Shared base that lets GET and POST header sets reach one header-copying method.
 */
using System.Net.Http.Headers;

namespace NetCs.Headers
{
    public abstract class AvgHttpHeaders : HttpHeaders
    {
    }
}
