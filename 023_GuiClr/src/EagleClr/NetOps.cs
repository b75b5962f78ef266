/*
 * Extracts the host from an address string that may carry a scheme, brackets, a port or a path,
 * and parses it as an IP address, returning null instead of throwing.
 */
using EagleClr;

namespace EagleClr
{
    internal class NetOps
    {
        public static global::System.Net.IPAddress ParseIPAddress(string ipStr)
        {
            if (string.IsNullOrWhiteSpace(ipStr))
            {
                return null;
            }
            global::System.Net.IPAddress address;
            try
            {
                string[] schemeParts = ipStr.Split(new string[1] { "//" }, global::System.StringSplitOptions.RemoveEmptyEntries);
                string arg = schemeParts[schemeParts.Length - 1];
                // A bracketed IPv6 address such as "[::1]:80" is reduced to "::1".
                if (arg.StartsWith("[") && arg.IndexOf(']') > 0)
                {
                    arg = arg.Substring(1, arg.IndexOf(']') - 1);
                }
                string host = arg.Split('/')[0];
                string[] hostParts = host.IndexOf(':') != host.LastIndexOf(':') ? new string[1] { host } : arg.Split(new string[1] { ":" }, global::System.StringSplitOptions.RemoveEmptyEntries);
                if (hostParts.Length != 0)
                {
                    address = global::System.Net.IPAddress.Parse(hostParts[0]);
                }
                else
                {
                    address = null;
                }
            }
            catch (global::System.Exception)
            {
                // Any failure yields null, including Parse rejecting the host or an input of "//"
                // leaving no pieces to index.
                return null;
            }
            return address;
        }
    }
}
