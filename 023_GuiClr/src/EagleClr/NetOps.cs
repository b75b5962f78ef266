using EagleClr;

namespace EagleClr
{
    internal class NetOps
    {
        /// <summary>
        /// Returns null for null, blank or unparsable input instead of throwing.
        /// </summary>
        public static global::System.Net.IPAddress ParseIPAddress(string ipStr)
        {
            if (string.IsNullOrWhiteSpace(ipStr))
            {
                return null;
            }
            global::System.Net.IPAddress address;
            try
            {
                string[] array = ipStr.Split(new string[1] { "//" }, global::System.StringSplitOptions.RemoveEmptyEntries);
                string arg = array[array.Length - 1];
                if (arg.StartsWith("[") && arg.IndexOf(']') > 0)
                {
                    arg = arg.Substring(1, arg.IndexOf(']') - 1);
                }
                string host = arg.Split('/')[0];
                string[] array2 = host.IndexOf(':') != host.LastIndexOf(':') ? new string[1] { host } : arg.Split(new string[1] { ":" }, global::System.StringSplitOptions.RemoveEmptyEntries);
                if (array2.Length != 0)
                {
                    address = global::System.Net.IPAddress.Parse(array2[0]);
                }
                else
                {
                    address = null;
                }
            }
            catch (global::System.Exception)
            {
                // Any parse failure becomes null, the same result as blank input.
                return null;
            }
            return address;
        }
    }
}
