/*
 * Supplies one lazily created, process-wide HttpClient whose requests all go through a single
 * static WebRequestHandler.
 */
using System.Net.Http;
using NetClr;
using HttpClient = System.Net.Http.HttpClient;

namespace NetCs
{
    public class GalrarelHttpClient : HttpClient
    {
        protected GalrarelHttpClient() : base(s_handler) { }

        public static GalrarelHttpClient Instance() => ms_instance ?? (ms_instance = new GalrarelHttpClient());

        private static GalrarelHttpClient ms_instance;
        private static WebRequestHandler s_handler = new WebRequestHandler();
    }
}
