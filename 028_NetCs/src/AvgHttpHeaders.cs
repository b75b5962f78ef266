/*
 * Gives the abstract HttpHeaders base a concrete, directly constructible subclass.
 */
using System.Net.Http.Headers;

namespace NetCs
{
    public class AvgHttpHeaders : HttpHeaders
    {
        /// <summary>
        /// Public constructor exposes the base class's protected parameterless one.
        /// </summary>
        public AvgHttpHeaders()
        {
        }
    }
}
