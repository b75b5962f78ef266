/*
 * Hands out one HttpClient per client kind and caches it, so repeated calls with the same kind
 * return the same object until Dispose. Several enum names are aliases with equal values and so
 * share one cache entry: SASClient maps to GalrarelClient, and StandardClient, General and
 * Immediate map to WebClient. Dispose disposes every cached client and empties the cache. The
 * Galrarel and unsafe kinds come from those classes' static instances, so disposing the factory
 * disposes those shared objects too.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace NetCs.Http
{
    public enum HttpClientType
    {
        GalrarelClient, WebClient, UnsafeDevTestClient,
        // The names the login (019) and setup (021) callers ask for.
        SASClient = GalrarelClient, StandardClient = WebClient, General = WebClient, Immediate = WebClient,
        NoCertificateValidation = UnsafeDevTestClient
    }

    public interface IHttpClientFactory : IDisposable
    {
        HttpClient GetHttpClient(HttpClientType clientType);
    }

    public class HttpClientFactory : IHttpClientFactory
    {
        public HttpClientFactory()
        {
            m_httpClientDictionary = new Dictionary<HttpClientType, HttpClient>();
        }

        public HttpClient GetHttpClient(HttpClientType clientType)
        {
            HttpClient httpClient;
            // Lookup and creation happen under one lock, so two threads asking for a new kind at
            // once get the same client.
            lock (m_httpClientDictionary)
            {
                if (!m_httpClientDictionary.TryGetValue(clientType, out httpClient))
                {
                    // If creation throws, for example when the unsafe client's config check fails,
                    // nothing is cached and the next call for that kind tries again.
                    httpClient = GetNewHttpClient_(clientType);
                    m_httpClientDictionary.Add(clientType, httpClient);
                }
            }

            return httpClient;
        }

        private HttpClient GetNewHttpClient_(HttpClientType clientType)
        {
            switch (clientType)
            {
                case HttpClientType.GalrarelClient:
                    return GalrarelHttpClient.Instance();
                case HttpClientType.WebClient:
                    return new HttpClient();
                case HttpClientType.UnsafeDevTestClient:
                    return UnsafeHttpClient.Instance();
                default:
                    // Reached only by values outside the three distinct kinds, such as a cast
                    // integer.
                    throw new NotImplementedException();
            }
        }

        public void Dispose()
        {
            foreach (var httpClient in m_httpClientDictionary.Values)
            {
                httpClient.Dispose();
            }
            m_httpClientDictionary.Clear();
        }

        private readonly Dictionary<HttpClientType, HttpClient> m_httpClientDictionary;
    }
}
