using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Blobs;
using GuiClr.MapComponent.Interfaces;
using NetCs;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Class that communicates with the server to get various map data.
    /// </summary>
    public class MapHttpClient : IMapHttpClient, IDisposable
    {
        private readonly EagleClr.Logger m_logger = new EagleClr.Logger("GuiClr.MapComponent.Logger");

        private readonly IBlobItemFactory m_levelBlobFactory;

        private GuiManager m_guiManager;
        private IBlobCache m_blobCache;
        private ISrpHttpClient m_srpHttpClient;

        const string k_blobUrl = "/blob/GeoMaps/";
        const string k_blobDataUrlEnding = "/FloorPlan";
        const string k_blobSourceUrlEnding = "/Source";
        const string k_mapFolderName = "GeoMaps";
        const string k_requestContentType = "application/octet-stream";

        /// <summary>
        /// Base constructor.
        /// </summary>
        /// <param name="blobCache">The Blob Cache Provider from the ClientApplication.</param>
        /// <param name="srpHttpClient">HTTP client to use. Optional, used for test case injection.</param>
        public MapHttpClient(IBlobCache blobCache, GuiManager guiManager, IBlobItemFactory levelBlobFactory = null, ISrpHttpClient srpHttpClient = null)
        {
            m_guiManager = guiManager;
            m_blobCache = blobCache;
            m_srpHttpClient = srpHttpClient;
            // With no factory supplied, blobs default to LevelFloorplanDataBlob; a factory can be
            // passed in for tests.
            m_levelBlobFactory = levelBlobFactory ?? new LevelBlobFactory();
        }

        #region IMapHttpClient Implementation

        /// <summary>
        /// Gets the level floorplan data from the server.
        /// </summary>
        /// <param name="targetCluster">The ClusterInfo containing the overlord system information.</param>
        /// <param name="level">Target level to receive data for.</param>
        /// <param name="retrySleepTimerMs">Optional parameter to set a higher wait time in-between retries. If not provided the default is 3000 ms.</param>
        /// <returns>Floorplan data in string format.</returns>
        public async Task<string> GetLevelFloorplanData(ClusterInfo targetCluster, ILevel level, int retrySleepTimerMs = 3000)
        {
            return await GetLevelData_(targetCluster, level, k_blobDataUrlEnding, retrySleepTimerMs);
        }

        /// <summary>
        /// Gets the floorplan source data (can be svg / png / jpg / etc.) from the server.
        /// </summary>
        /// <param name="targetCluster">The ClusterInfo containing the overlord system information.</param>
        /// <param name="level">Target level to receive data for.</param>
        /// <param name="retrySleepTimerMs">Optional parameter to set a higher wait time in-between retries. If not provided the default is 3000 ms.</param>
        /// <returns>Floorplan source data in string format.</returns>
        public async Task<string> GetFloorplanSourceData(ClusterInfo targetCluster, ILevel level, int retrySleepTimerMs = 3000)
        {
            return await GetLevelData_(targetCluster, level, k_blobSourceUrlEnding, retrySleepTimerMs);
        }

        /// <summary>
        /// Uploads floorplan data to the server.
        /// </summary>
        /// <param name="targetCluster">The ClusterInfo containing the overlord system information.</param>
        /// <param name="level">Level that contains data to upload.</param>
        /// <returns>The POST call result in the HttpResponseMessage format.</returns>
        public async Task<HttpResponseMessage> PostLevelFloorplanData(ClusterInfo targetCluster, ILevel level)
        {
            if (!ClusterOps.IsClusterInfoValid(targetCluster) || level == null)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            var serverEndpoint = GetServerEndpointFromCluster_(targetCluster);
            var serverEndpointUri = serverEndpoint?.ToUri();

            if (serverEndpointUri == null)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            var httpClient = CreateSrpHttpClient_(serverEndpointUri, serverEndpoint.Fqdn, targetCluster.Id);

            // The "Gid/FloorPlan" key is both the server path and the cache id, and the blob
            // splits it into folder and file.
            string endpointKey = level.LevelGid.GidAsString + k_blobDataUrlEnding;
            var blobEndpoint = k_blobUrl + endpointKey;
            string floorplanData = level.FloorplanData;

            var postResult = await httpClient.PostAsync(blobEndpoint, new StringContent(floorplanData));
            if (postResult.IsSuccessStatusCode)
            {
                // Overwriting content so the outdated data is cleared.
                var removeBlobRequest = new BlobCacheParamsRequest(level.LevelGid.GidAsString, k_mapFolderName);
                // The whole level entry (Gid) is removed before the new copy is written, so the
                // cache never keeps a stale copy next to the fresh one.
                m_blobCache.RemoveBlobFromCache(removeBlobRequest);
                await AddLevelContentToBlobCache_(endpointKey, floorplanData);
            }
            return postResult;
        }

        /// <summary>
        /// Uploads floormap source image data to the server.
        /// </summary>
        /// <param name="targetCluster">The ClusterInfo containing the overlord system information.</param>
        /// <param name="level">Level that contains data to upload.</param>
        /// <returns>The POST call result in the HttpResponseMessage format.</returns>
        public async Task<HttpResponseMessage> PostLevelSourceFile(ClusterInfo targetCluster, ILevel level)
        {
            if (!ClusterOps.IsClusterInfoValid(targetCluster) || level == null)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            var serverEndpoint = GetServerEndpointFromCluster_(targetCluster);
            var serverEndpointUri = serverEndpoint?.ToUri();

            if (serverEndpointUri == null)
            {
                return new HttpResponseMessage(HttpStatusCode.BadRequest);
            }
            var httpClient = CreateSrpHttpClient_(serverEndpointUri, serverEndpoint.Fqdn, targetCluster.Id);

            // Uses the same key scheme as the floorplan data, but ends in "/Source".
            string endpointKey = level.LevelGid.GidAsString + k_blobSourceUrlEnding;
            var blobEndpoint = k_blobUrl + endpointKey;
            string floorplanSource = level.FloorplanSource;

            var postResult = await httpClient.PostAsync(blobEndpoint, new StringContent(floorplanSource));
            if (postResult.IsSuccessStatusCode)
            {
                // Overwriting content so the outdated data is cleared.
                var removeBlobRequest = new BlobCacheParamsRequest(level.LevelGid.GidAsString, k_mapFolderName);
                // The level's Gid entry, the same one the floorplan upload targets, is removed
                // before the new source is cached.
                m_blobCache.RemoveBlobFromCache(removeBlobRequest);
                await AddLevelContentToBlobCache_(endpointKey, floorplanSource);
            }
            return postResult;
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Standard IDisposable Dispose.
        /// </summary>
        public void Dispose()
        {
            // Only references are dropped; nothing here is disposed, so an injected client stays
            // owned by whoever passed it in.
            m_guiManager = null;
            m_blobCache = null;
            m_srpHttpClient = null;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Gets level data from the server based upon the provided URL ending for the data to get.
        /// </summary>
        /// <param name="targetCluster">The ClusterInfo containing the overlord system information.</param>
        /// <param name="level">Target level of the floorplan data.</param>
        /// <param name="urlEnding">Indication for what type of data is to be retrieved.</param>
        /// <param name="retrySleepTimerMs">Optional timer in between retry attempts.</param>
        /// <returns>Floorplan data in string format.</returns>
        async Task<string> GetLevelData_(ClusterInfo targetCluster, ILevel level, string urlEnding, int retrySleepTimerMs)
        {
            if (!ClusterOps.IsClusterInfoValid(targetCluster) || level == null)
            {
                return string.Empty;
            }

            // The current key is "Gid/ending". The older, legacy layout stored data under the bare
            // Gid.
            string cacheEndpointKey = level.LevelGid.GidAsString + urlEnding;
            string legacyCacheEndpointKey = level.LevelGid.GidAsString;
            bool isCacheLegacy = false;
            var request = new BlobCacheParamsRequest(cacheEndpointKey, k_mapFolderName);

            IBlobCacheItem blobResult;
            try
            {
                // When the "Gid" cache subfolder does not exist, the cache may still hold data in
                // the older layout under the bare Gid.
                blobResult = await m_blobCache.GetBlobFromCache(request, m_levelBlobFactory);
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                request = new BlobCacheParamsRequest(legacyCacheEndpointKey, k_mapFolderName);
                blobResult = await m_blobCache.GetBlobFromCache(request, m_levelBlobFactory);
                // Records that valid data came from the legacy key, so a successful fetch from the
                // new endpoint clears that entry.
                isCacheLegacy = blobResult.IsValid;
            }

            string blobHash = null;
            if (blobResult.IsValid)
            {
                // The MD5 of the cached data is sent as the match value, so a 304 lets the cached
                // copy be reused without downloading it again.
                blobHash = CreateMD5Hash_(blobResult.Data);
            }

            var serverEndpoint = GetServerEndpointFromCluster_(targetCluster);
            var serverEndpointUri = serverEndpoint?.ToUri();

            if (serverEndpointUri == null)
            {
                return string.Empty;
            }
            var httpClient = CreateSrpHttpClient_(serverEndpointUri, serverEndpoint.Fqdn, targetCluster.Id);

            var blobEndpoint = k_blobUrl + cacheEndpointKey; // New key
            var legacyBlobEndpoint = k_blobUrl + legacyCacheEndpointKey; // Allows for blob migration if used with old content.
            bool isServerLegacy = false;
            var responseMessage = await GetBlobFromServer_(httpClient, blobHash, blobEndpoint, retrySleepTimerMs);

            string retrievedData;
            // A legacy cache hit is not returned early; it falls through so the data is written
            // again under the new key.
            if (responseMessage.StatusCode == HttpStatusCode.NotModified)
            {
                if (isCacheLegacy)
                {
                    retrievedData = blobResult.Data;
                }
                else
                {
                    return blobResult.Data;
                }
            }
            else if (responseMessage.StatusCode == HttpStatusCode.NotFound)
            {
                // A 404 on the new endpoint sends the request to the old bare-Gid endpoint, for
                // servers that still hold the data in the legacy layout.
                var legacyResponseMessage = await GetBlobFromServer_(httpClient, blobHash, legacyBlobEndpoint, retrySleepTimerMs);
                isServerLegacy = true;
                // isServerLegacy is already true here, so this branch depends only on whether the
                // response is 304.
                if (legacyResponseMessage.StatusCode == HttpStatusCode.NotModified && isServerLegacy)
                {
                    return blobResult.Data;
                }
                else if (!legacyResponseMessage.IsSuccessStatusCode)
                {
                    m_logger.Error($"Loading data (for (legacy) dir:{urlEnding}) for level failed! Error code: {legacyResponseMessage.StatusCode}");
                    return string.Empty;
                }
                retrievedData = await legacyResponseMessage.Content.ReadAsStringAsync();
            }
            else if (!responseMessage.IsSuccessStatusCode)
            {
                m_logger.Error($"Loading data (for dir:{urlEnding}) for level failed! Error code: {responseMessage.StatusCode}");
                return string.Empty;
            }
            else
            {
                retrievedData = await responseMessage.Content.ReadAsStringAsync();
            }
            
            // The old bare-Gid entry is removed only once the data has moved to the new server
            // key.
            if (!isServerLegacy && isCacheLegacy)
            {
                var removeBlobRequest = new BlobCacheParamsRequest(level.LevelGid.GidAsString, k_mapFolderName);
                m_blobCache.RemoveBlobFromCache(removeBlobRequest);
            }
            // Data that came from the legacy endpoint stays under the legacy key, so it lines up
            // with where the server holds it.
            var cacheKeyToUse = isServerLegacy ? legacyCacheEndpointKey : cacheEndpointKey;
            await AddLevelContentToBlobCache_(cacheKeyToUse, retrievedData);

            return retrievedData;
        }

        /// <summary>
        /// Gets the data in a blob from the server.
        /// </summary>
        /// <param name="blobHash">Hash of the blob.</param>
        /// <param name="blobEndpoint">URI of blob on server.</param>
        /// <param name="retrySleepTimerMs">Time slept in-between retries.</param>
        /// <returns>HTTP response message from GetAsync / GetIfMatchAsync.</returns>
        async Task<HttpResponseMessage> GetBlobFromServer_(ISrpHttpClient httpClient, string blobHash, string blobEndpoint, int retrySleepTimerMs)
        {
            // Starting at 503 makes the loop send its first request; only another 503 leads to a
            // retry.
            var responseMessage = new HttpResponseMessage(HttpStatusCode.ServiceUnavailable);

            int retryCount = 0;
            // This allows at most 3 attempts. The != OK check adds nothing, because the ==
            // ServiceUnavailable check already excludes OK.
            while (responseMessage.StatusCode != HttpStatusCode.OK && responseMessage.StatusCode == HttpStatusCode.ServiceUnavailable && retryCount < 3)
            {
                if (blobHash != null)
                {
                    responseMessage = await httpClient.GetIfMatchAsync(blobEndpoint, blobHash);
                }
                else
                {
                    responseMessage = await httpClient.GetAsync(blobEndpoint);
                }
                // The loop sleeps only after a real failure. With the 3000 ms default it waits
                // 3000 ms and then 9000 ms, since the delay triples each time.
                if (!responseMessage.IsSuccessStatusCode && responseMessage.StatusCode != HttpStatusCode.NotModified && responseMessage.StatusCode != HttpStatusCode.NotFound)
                {
                    // Task.Delay waits without blocking the calling thread.
                    await Task.Delay(retrySleepTimerMs);
                }
                retrySleepTimerMs *= 3;
                retryCount++;
            }
            return responseMessage;
        }

        /// <summary>
        /// Creates a MD5 hash from the given input string.
        /// </summary>
        /// <param name="input">Target string to create hash from.</param>
        /// <returns>String formatted MD5 hash of the input string.</returns>
        string CreateMD5Hash_(string input)
        {
            byte[] inputBytes;
            using (MD5 md5 = MD5.Create())
            {
                // The hash is over the UTF-8 bytes and written as lowercase hex, 32 characters in
                // all, and must match the server's ETag form to get a 304.
                byte[] inputBlob = Encoding.UTF8.GetBytes(input);
                inputBytes = md5.ComputeHash(inputBlob);
            }

            var sb = new StringBuilder();
            foreach (byte b in inputBytes)
                sb.Append(b.ToString("x2"));

            return sb.ToString();
        }

        /// <summary>
        /// Fetches a secure endpoint of an authenticated and connected server of the given cluster.
        /// </summary>
        /// <returns>AppEndpoint for backend server.</returns>
        IAppEndpoint GetServerEndpointFromCluster_(ClusterInfo cluster)
        {

            // Only the first server that is both authenticated and connected is used, and it
            // supplies the first secure endpoint.
            var targetServer = m_guiManager.SystemCatalog.GetServers(cluster.Id).FirstOrDefault(server => server.IsAuthenticated && server.IsConnected);
            if (targetServer == null)
            {
                m_logger.Error($"Target Server could not be found from Cluster!");
                return null;
            }
            var serverEndpoint = targetServer.SecureEndpoints.FirstOrDefault();

            return serverEndpoint;
        }

        /// <summary>
        /// Creates an ISrpHttpClient instance from the Gui's LoginManager Authentication info.
        /// </summary>
        ISrpHttpClient CreateSrpHttpClient_(Uri serverEndpointUri, string serverEndpointFqdn, ClusterGid clusterGid)
        {
            var clusterLoginInfo = m_guiManager.LoginManager.GetRpcAuthenticationInfo(clusterGid);
            var sessionInfo = new ClientSessionInfo(clusterLoginInfo.Username, clusterLoginInfo.Password, clusterLoginInfo.SessionToken, k_requestContentType);
            // An injected client, when present, is returned in place of a new one, and the session
            // info built above is then ignored.
            return m_srpHttpClient ?? new SrpHttpClient(sessionInfo, serverEndpointUri, serverEndpointFqdn, 60f);
        }

        /// <summary>
        /// Adds map level Content to the blob cache utilizing the LevelBlobFactory.
        /// </summary>
        /// <param name="id">Blob id.</param>
        /// <param name="blobContent">The floormap data in the blob.</param>
        async Task AddLevelContentToBlobCache_(string id, string blobContent)
        {
            var blobCacheItem = m_levelBlobFactory.Create(id, blobContent);
            await m_blobCache.AddBlobToCache(blobCacheItem);
        }

        #endregion
    }
}
