/*
 * Fetches login data from a cloud API using a session cookie: the tenant id from the account
 * profile, the tenant's claimed clusters and servers, and an access token for one cluster. The
 * constructor checks the base API address against a configured default address, or against the
 * regional deployment list fetched from that default. If neither matches, it throws before any
 * request carrying the cookie is sent. The tenant id and the cluster and server lists are cached
 * in fields and loaded lazily by private getters, so the first token or list call may also trigger
 * the profile request. Each request goes through SendHttpAsync_ and is waited on synchronously,
 * and network or JSON failures end up as empty strings or empty lists.
 */
using EagleClr;
using GuiClr.App.Interfaces;
using GuiClr.Configs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Web;

namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// Interface for interacting with CloudApi. Responsible for obtaining:
    /// <list type="bullet">
    /// <item><see cref="ITqAuthenticationInfo.AccessToken"/></item>
    /// <item><see cref="ITqAuthenticationInfo.RefreshToken"/></item>
    /// <item><see cref="ITqAuthenticationInfo.Scope"/></item>
    /// <item><see cref="ITqAuthenticationInfo.EndPoint"/></item>
    /// </list>
    /// </summary>
    public class CloudCredentialHandler
    {

        /// <summary>
        /// Create an instance of the login manager for the given user.
        /// </summary>
        public CloudCredentialHandler(string cookie,
                                      string baseApiAddress,
                                      HttpClient cookieClient = null,
                                      GuiManager guiManager = null,
                                      string tenantId = null,
                                      List<CloudClusterItem> clusterItems = null,
                                      List<CloudServerItem> serverItems = null)
        {
            // Rejects an empty cookie or a base address that isn't absolute; TryCreate writes the
            // parsed address straight into the readonly m_baseApiUri, which every endpoint is
            // later resolved against.
            if (String.IsNullOrEmpty(cookie) ||
                !Uri.TryCreate(baseApiAddress, UriKind.Absolute, out m_baseApiUri))
            {
                throw new ArgumentException();
            }

            m_cookie = cookie;
            // A client passed in is used unchanged, including its own handler settings.
            m_httpWebClient = cookieClient ?? new HttpClient(new WebRequestHandler
            {
                UseCookies = false //cookies are set in RequestMessage headers
            });
            m_guiManager = guiManager ?? GuiManager.Instance;
            // An empty tenant id means not yet known, and the TenantId getter fetches it on first
            // read; passing one in skips that profile request.
            m_tenantId = tenantId ?? string.Empty;
            // Non-empty lists passed in seed the caches, so the ClusterItems and ServerItems
            // getters skip their first request.
            m_clusterItems = clusterItems ?? new List<CloudClusterItem>();
            m_serverItems = serverItems ?? new List<CloudServerItem>();

            // Validate urls before using our cookie to make requests to any of them.
            if (!ValidateAcsBaseUri_())
            {
                // Validation reads m_guiManager and sends through m_httpWebClient, so it must stay
                // after those assignments; a mismatch aborts construction.
                throw new UnauthorizedAccessException();
            }
        }
        /// <summary>
        /// Sends a GET request to retrieve Organization associated servers 
        /// and populates <see cref="ServerItems"/>.
        /// </summary>
        public List<CloudServerItem> RetrieveClaimedServers()
        {
            m_logger.Debug("Retrieving server ids");

            // The cache is cleared first, so a missing tenant id or a failed request leaves it
            // empty and the ServerItems getter retries on its next read.
            m_serverItems = new List<CloudServerItem>();
            // Reading TenantId may itself send the profile request.
            if (string.IsNullOrEmpty(TenantId))
            {
                return m_serverItems;
            }

            var uri = new Uri(m_baseApiUri,
                              String.Format(k_getServersEndpointFmt, TenantId));
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = uri,
                Headers =
                {
                    { k_cookieHeaderKey, m_cookie },
                    { k_acceptHeaderKey, k_acceptHeaderVal },
                    { k_acceptEncodingHeaderKey, k_defaultAcceptEncodingValue }
                }
            };
            
            // Blocks on the task; a transport failure arrives here as an empty string, not an
            // exception.
            var operation = SendHttpAsync_(m_httpWebClient, request);
            string response = operation.Result;
            try
            {
                // Null JSON values are skipped instead of being assigned, so those properties keep
                // their defaults.
                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                // An empty body deserializes to null, which the next line turns into an empty
                // list.
                var itemCollection =
                    JsonConvert.DeserializeObject<CloudServerItemsResponse>(response,
                                                                            settings);
                m_serverItems = itemCollection?.Items ?? new List<CloudServerItem>();
                m_logger.Debug("Obtained claimed servers");
                
                return m_serverItems;
            }
            catch (Exception e)
            {
                // Malformed JSON ends here, and the list stays as cleared above.
                m_logger.Debug($"Failed to obtain claimed servers, exception: {e.Message}");
                return m_serverItems;
            }
        }

        /// <summary>
        /// Sends a POST request to retrieve the access token to authenticate GrpcServer feeds.
        /// </summary>
        public string RetrieveAccessTokenForCluster(ClusterGid gid)
        {
            m_logger.Debug("Retrieving access token");
            // No token can be requested without a tenant id; reading TenantId may send the profile
            // request first.
            if (string.IsNullOrEmpty(TenantId))
            {
                return string.Empty;
            }

            // Maps the cluster gid to the cloud's own cluster id through the claimed-cluster list,
            // which can cost one or two cluster-list requests.
            var acsClusterId = RetrieveAssociatedAcsClusterId_(gid);
            if (string.IsNullOrEmpty(acsClusterId))
            {
                return string.Empty;
            }

            var uri = new Uri(m_baseApiUri,
                              String.Format(k_getAccessTokenEndpointFmt, TenantId));
            // The body is {"ClusterIds":["<id>"]}, always with a single id here.
            var content = new StringContent(
                JsonConvert.SerializeObject(
                    new AccessTokenContent(new List<string> {acsClusterId})),
                Encoding.UTF8,
                k_jsonContentType);

            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Post,
                RequestUri = uri,
                Headers =
                {
                    { k_cookieHeaderKey, m_cookie},
                    { k_acceptHeaderKey, k_acceptHeaderVal },
                    { k_acceptEncodingHeaderKey, k_defaultAcceptEncodingValue }
                },
                Content = content
            };

            var operation = SendHttpAsync_(m_httpWebClient, request);
            
            var response = operation.Result;
            try
            {
                var accessToken = string.Empty;
                // If the key is absent, TryGetValue sets accessToken to null; if the body was
                // empty, the call is skipped and it stays empty. Either way the return below
                // yields an empty string.
                JsonConvert.DeserializeObject<Dictionary<string, string>>(response)
                    ?.TryGetValue(k_getAccessTokenJsonKey, out accessToken);

                m_logger.Debug("Obtained access token");
                return accessToken ?? string.Empty;
            }
            catch (Exception e)
            {
                m_logger.Debug($"Failed to obtain access token, exception: {e.Message}");
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends a GET request to retrieve a tenant id from Profile.
        /// </summary>
        public string RetrieveTenantId()
        {
            m_logger.Debug("Retrieving tenant id");
            // Cleared first, so a failed lookup leaves the tenant unknown and the TenantId getter
            // tries again on its next read.
            m_tenantId = string.Empty;

            var apiUriBuilder = 
                new UriBuilder(new Uri(m_baseApiUri, k_getProfileEndpoint));

            // Asks the profile endpoint for the TenantId field through a $select query; the
            // collection's ToString builds the URL-encoded query text.
            var parameters = HttpUtility.ParseQueryString(String.Empty);
            parameters[k_getProfileApiArgKey] = k_getProfileApiArgVal;
            apiUriBuilder.Query = parameters.ToString();

            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = apiUriBuilder.Uri,
                Headers =
                {
                    { k_cookieHeaderKey, m_cookie },
                    { k_acceptHeaderKey, k_acceptHeaderVal },
                    { k_acceptEncodingHeaderKey, k_defaultAcceptEncodingValue }
                }
            };

            var operation = SendHttpAsync_(m_httpWebClient, request);
            
            var response = operation.Result;
            try
            {
                // TryGetValue writes its out value straight into m_tenantId, null when the key is
                // missing, hence the coalesce below.
                JsonConvert.DeserializeObject<Dictionary<string, string>>(response)
                    ?.TryGetValue(k_getProfileTenantIdJsonKey, out m_tenantId);
                m_tenantId = m_tenantId ?? string.Empty;
                m_logger.Debug($"Obtained tenant id: {m_tenantId}");
                
                return m_tenantId;
            }
            catch (Exception e)
            {
                m_logger.Debug($"Failed to obtain tenant id, exception: {e.Message}");
                return m_tenantId;
            }
        }

        /// <summary>
        /// Refreshes the cache of clusters claimed by the tenant with the same steps as
        /// RetrieveClaimedServers; RetrieveAssociatedAcsClusterId_ searches the result to map gids
        /// to cloud cluster ids.
        /// </summary>
        public List<CloudClusterItem> RetrieveClaimedClusters()
        {
            m_logger.Debug("Retrieving claimed clusters");
            m_clusterItems = new List<CloudClusterItem>();
            if (string.IsNullOrEmpty(TenantId))
            {
                return m_clusterItems;
            }

            var uri = new Uri(m_baseApiUri,
                              String.Format(k_getClustersEndpointFmt, TenantId));
            var request = new HttpRequestMessage
            {
                Method = HttpMethod.Get,
                RequestUri = uri,
                Headers =
                {
                    { k_cookieHeaderKey, m_cookie },
                    { k_acceptHeaderKey, k_acceptHeaderVal },
                    { k_acceptEncodingHeaderKey, k_defaultAcceptEncodingValue }
                }
            };

            var operation = SendHttpAsync_(m_httpWebClient, request);
            var response = operation.Result;

            try
            {
                var settings = new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                };
                var itemCollection =
                    JsonConvert.DeserializeObject<CloudClusterItemsResponse>(response,
                                                                             settings);
                m_clusterItems = itemCollection?.Items ?? new List<CloudClusterItem>();
                m_logger.Debug("Obtained claimed clusters");
                
                return m_clusterItems;
            }
            catch (Exception e)
            {
                m_logger.Debug($"Failed to obtain claimed clusters, exception: {e.Message}");
                return m_clusterItems;
            }
        }

        /// <summary>
        /// Converts the acscluster gid to acs-id format.
        /// </summary>
        /// <param name="gid">AcsCluster GID to be converted.</param>
        /// <returns>A string in Url-safe Base64 encoding.</returns>
        public static string EncodeRalvibexClusterGidToAcsRemoteId(ClusterGid gid)
        {
            // If the UUID string holds 32 hex digits once the hyphens are removed, they become 16
            // bytes. Their Base64 form is 24 characters ending in "==", and after '+' becomes '-',
            // '/' becomes '_' and '=' is trimmed, the remote id is 22 characters.
            return Convert
                .ToBase64String(HexStringToByteArray_(
                    gid.UuidString().Replace(k_ralvibexGidOldAuthorityValue, string.Empty)))
                .Replace(k_base64ReplaceStr, k_urlSafeBase64ReplaceStr)
                .Replace(k_base64SlashReplaceStr, k_urlSafeBase64SlashReplaceStr)
                .Trim(k_paddingChar);
        }

        /// <summary>
        /// An empty result is not treated as known, so each later read repeats the profile request
        /// until one returns a tenant id.
        /// </summary>
        private string TenantId
        {
            get
            {
                if (string.IsNullOrEmpty(m_tenantId))
                {
                    m_tenantId = RetrieveTenantId();
                }
                return m_tenantId;
            }
        }
        /// <summary>
        /// Fetches only while the cache is empty, so a tenant with no clusters is requested again
        /// on every read.
        /// </summary>
        private List<CloudClusterItem> ClusterItems
        {
            get
            {
                if (!m_clusterItems.Any())
                {
                    m_clusterItems = RetrieveClaimedClusters();
                }
                return m_clusterItems;
            }
        }
        /// <summary>
        /// Same lazy rule as ClusterItems: an empty server list is refetched on each read.
        /// </summary>
        private List<CloudServerItem> ServerItems
        {
            get
            {
                if (!m_serverItems.Any())
                {
                    m_serverItems = RetrieveClaimedServers();
                }
                return m_serverItems;
            }
        }

        /// <summary>
        /// Returns the response body whatever the HTTP status, so an error body reaches the
        /// callers' JSON parsing; any exception while sending or reading becomes an empty string.
        /// ConfigureAwait(false) keeps the continuations off the caller's synchronization context,
        /// which the callers' blocking .Result relies on.
        /// </summary>
        private async Task<string> SendHttpAsync_(HttpClient client,
                                                  HttpRequestMessage request)
        {
            try
            {
                var presult = await client.SendAsync(request)
                                          .ConfigureAwait(continueOnCapturedContext: false);
                return await presult.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Looks the encoded gid up in the cached clusters. On a miss it recurses once with
        /// updateCachedAcsClusterData true to refresh the cache, and a second miss returns empty.
        /// With an empty cache, the ClusterItems read already fetches on the first pass, so a miss
        /// then costs two fetches.
        /// </summary>
        private string RetrieveAssociatedAcsClusterId_(ClusterGid gid,
                                                       bool updateCachedAcsClusterData = false)
        {
            m_logger.Debug("Retrieving claimed acs remote ids");

            // Sits outside any try, so a UUID string that isn't valid hex throws out through
            // RetrieveAccessTokenForCluster.
            var acsClusterRemoteId = EncodeRalvibexClusterGidToAcsRemoteId(gid);
            
            if(updateCachedAcsClusterData)
            {
                RetrieveClaimedClusters();
            }

            foreach (var claimedCluster in ClusterItems)
            {
                if (claimedCluster.RemoteId == acsClusterRemoteId)
                {
                    return claimedCluster.Id;
                }
            }

            return updateCachedAcsClusterData
                ? string.Empty
                : RetrieveAssociatedAcsClusterId_(gid, true);
        }
        /// <summary>
        /// Reads two hex digits at each even index, so "0aff" gives bytes 0x0A and 0xFF. An
        /// odd-length string makes the final Substring run past the end and throw.
        /// </summary>
        private static byte[] HexStringToByteArray_(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }
        /// <summary>
        /// True when the base address equals the configured default, or equals one of the regional
        /// deployment URLs listed by the default's configuration endpoint.
        /// </summary>
        private bool ValidateAcsBaseUri_()
        {
            m_logger.Debug($"Validating {m_baseApiUri.AbsoluteUri}");
            // A missing or malformed DefaultACSBaseUrl setting throws here, outside the try below, and
            // so fails the constructor.
            var cloudApiBaseUri =
                new Uri(m_guiManager.ConfigItemManager
                                    .GetStringConfigItem(ConfigItemNames.DefaultACSBaseUrl));
            // A match with the default address needs no request.
            if (cloudApiBaseUri.Equals(m_baseApiUri))
            {
                return true;
            }

            // This request carries no cookie, accept or encoding headers.
            var kUri = new Uri(cloudApiBaseUri, k_getConfigEndpoint);
            var request = new HttpRequestMessage(HttpMethod.Get, kUri);
            var operation = SendHttpAsync_(m_httpWebClient, request);
            var response = operation.Result;
            try
            {
                var obj = JsonConvert.DeserializeObject<CloudConfigurationResponse>(response);
                var regionData = obj?.RegionData;
                // A null region or deployment list makes the foreach throw, and a malformed
                // deployment URL makes new Uri throw; both end in the catch, and the method
                // returns false.
                foreach (var deployment in regionData?.RegionalDeployments)
                {
                    var depUri = new Uri(deployment.URL);
                    if (depUri.Equals(m_baseApiUri))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                m_logger.Debug($"Failed to obtain cloud region data: {e.Message}");
            }
            // Reached on any non-match, including an empty response from a failed request.
            m_logger.Error($"Failed to validate {m_baseApiUri.AbsoluteUri} with rsp: {response}");

            return false;
        }

        

        #region private Properties
        /// <summary>
        /// The constructor replaces these with its arguments or new lists; an empty list means not
        /// loaded and triggers a fetch in the getters.
        /// </summary>
        private List<CloudClusterItem> m_clusterItems = new List<CloudClusterItem>();
        private List<CloudServerItem> m_serverItems = new List<CloudServerItem>();
        #endregion // private Properties

        #region private Data

        private readonly GuiManager m_guiManager;

        private HttpClient m_httpWebClient;

        /// <summary>
        /// Obtain Linux OutpostRoleGlobalConfig (ORGC).
        /// GET /api/v1/Utilities/Configuration
        /// </summary>
        private const string k_getConfigEndpoint = "/api/v1/Utilities/Configuration";

        /// <summary>
        /// Obtain coarse Profile attributes, ex: OrganizationId, TenantId.
        /// GET /api/v4/Accounts/Profile
        /// </summary>
        private const string k_getProfileEndpoint = "/api/v4/Accounts/Profile";

        /// <summary>
        /// Obtain Organization (Tenant) associated servers.
        /// GET /api/v3/Organizations/{0}/Servers
        /// </summary>
        private const string k_getServersEndpointFmt = "/api/v3/Organizations/{0}/Servers";


        /// <summary>
        /// Create access token for Organization (Tenant) associated one or more clusters.
        /// POST /api/v2/Organizations/{0}/CreateAccessToken
        /// </summary>
        private const string k_getAccessTokenEndpointFmt = "/api/v2/Organizations/{0}/CreateAccessToken";
        /// <summary>
        /// Key of the token value in the CreateAccessToken response.
        /// </summary>
        private const string k_getAccessTokenJsonKey = "AccessToken";

        /// <summary>
        /// Obtain Organization (Tenant) associated clusters.
        /// GET /api/v2/Organizations/{0}/Clusters
        /// </summary>
        private const string k_getClustersEndpointFmt = "/api/v2/Organizations/{0}/Clusters";

        /// <summary>
        /// The same name is the query argument and the key read back from the profile response.
        /// </summary>
        private const string k_getProfileApiArgKey = "$select";
        private const string k_getProfileApiArgVal = "TenantId";
        private const string k_getProfileTenantIdJsonKey = k_getProfileApiArgVal;
        private const string k_base64ReplaceStr = "+";
        private const string k_urlSafeBase64ReplaceStr = "-";
        private const string k_base64SlashReplaceStr = "/";
        private const string k_urlSafeBase64SlashReplaceStr = "_";
        /// <summary>
        /// Removed from the UUID string before hex decoding.
        /// </summary>
        private const string k_ralvibexGidOldAuthorityValue = "-";
        private const string k_cookieHeaderKey = "Cookie";
        private const string k_acceptHeaderKey = "Accept";
        private const string k_acceptHeaderVal = "application/json";
        private const string k_acceptEncodingHeaderKey = "Accept-Encoding";
        /// <summary>
        /// Requests no content encoding, so ReadAsStringAsync gets the body as plain text.
        /// </summary>
        private const string k_defaultAcceptEncodingValue = "identity";
        private const string k_jsonContentType = "application/json";
        /// <summary>
        /// Sent as the Cookie header of each request except the validation one.
        /// </summary>
        private readonly string m_cookie;
        private static readonly char[] k_paddingChar = { '=' };
        /// <summary>
        /// Null or empty means not yet known; set by RetrieveTenantId and read through TenantId.
        /// </summary>
        private string m_tenantId;
        private readonly Uri m_baseApiUri;

        private static readonly Logger m_logger =
            new Logger("GuiClr.App.LoginMgmt.CloudCredentialRetrieverOauth");
        #endregion // private Data
    }
}
