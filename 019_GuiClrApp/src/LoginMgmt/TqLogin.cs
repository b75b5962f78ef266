/*
 * Logs into the Tranquility service of a cluster by exchanging an existing session token.
 * TokenExchangeLoginAsync finds the host of the first server in the catalog that belongs to the
 * cluster, reads the port from configuration, and connects with an authenticator that carries the
 * token as hex. It then builds bearer authentication info from the authenticator's result. A
 * successful connection is stored in the shared system cache under the cluster gid. Every expected
 * failure is mapped to Failure or Unavailable instead of being thrown.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.App.Tranquility;
using Tranquility.Net;

using static EagleClr.Logger;


namespace GuiClr.App.LoginMgmt
{
    public class TqLogin
    {
        /// <summary>
        /// The HttpClient is optional. When it is null, TqClient.ConnectAsync creates its own
        /// connection settings.
        /// </summary>
        public TqLogin(ITqSystemCache systemCache, IGuiManager guiManager, HttpClient client = null)
        {
            m_systemCache = systemCache;
            m_client = client;
            m_guiManager = guiManager;
        }

        public async Task<TqAuthResult> TokenExchangeLoginAsync(ClusterGid clusterGid, byte[] sessionToken)
        {
            // Argument checks run before the try block, so these two exceptions reach the caller
            // instead of being mapped to a result.
            if (sessionToken == null)
            {
                throw new ArgumentNullException(nameof(sessionToken));
            }

            var clusterGidProvided = clusterGid != null;
            if (!clusterGidProvided)
            {
                throw new ArgumentNullException(nameof(clusterGid));
            }

            TqAuthResult tqAuthResult;
            try
            {
                var host = GetHostMatchingClusterGid_(clusterGid);
                if (host == null)
                {
                    // No matching server or no secure endpoint counts as Unavailable, not Failure.
                    return new TqAuthResult(TqLoginResult.Unavailable);
                }

                // The port comes from the GuiManager singleton's config, not from the injected
                // guiManager, and it stays a string until Convert.ToInt32 below.
                var tqPort = GuiManager.Instance.ConfigItemManager.GetStringConfigItem(Configs.ConfigItemNames.KEY_TQ_PORT);
                var uri = $@"https://{host}:{tqPort}";
                // Hex-encodes the token without dashes, e.g. bytes {0x0A, 0xFF} become "0AFF". The
                // result object below instead stores the dashed form "0A-FF".
                var codedSessionToken = BitConverter.ToString(sessionToken).Replace(@"-", string.Empty);
                var inProcessAuthenticator = new TqSessionTokenAuthenticator(codedSessionToken);
                var tqConnectionInfo = new ConnectionInfo(uri, inProcessAuthenticator);
                var tqSystem = m_client != null
                    ? await TqClient.ConnectAsync(tqConnectionInfo, m_client).ConfigureAwait(false)
                    : await TqClient.ConnectAsync(tqConnectionInfo).ConfigureAwait(false);

                if (tqSystem == null)
                {
                    tqAuthResult = new TqAuthResult(TqLoginResult.Failure);
                }
                else
                {
                    // Reads the tokens from the authenticator only after ConnectAsync has
                    // returned, because the authenticator fills AuthResult during the connection.
                    // A port that is not a valid int throws here and is caught below as
                    // Unavailable.
                    var authenticationInfo = new TqAuthenticationInfo(inProcessAuthenticator.AuthResult.AccessToken,
                                                                      inProcessAuthenticator.AuthResult.RefreshToken,
                                                                      inProcessAuthenticator.DefaultScope,
                                                                      inProcessAuthenticator.AuthResult.Expiration,
                                                                      new System.Net.DnsEndPoint(host, Convert.ToInt32(tqPort)),
                                                                      "Bearer");

                    tqAuthResult = new TqAuthResult(TqLoginResult.Success, BitConverter.ToString(sessionToken), authenticationInfo);
                    // The cache is touched only on success, so a failed login leaves any earlier
                    // entry for this cluster in place.
                    m_systemCache.AddOrUpdate(clusterGid, tqSystem);
                }

                m_logger.Info($"Tranquility login result: {tqAuthResult.LoginResult}");
            }
            catch (TqConnectionException tqce)
            {
                m_logger.Info("Tranquility login failed. Service not found. {0}", tqce);
                tqAuthResult = new TqAuthResult(TqLoginResult.Unavailable);
            }
            catch (TqHttpException tqhe)
            {
                m_logger.Info("Tranquility login failed with HttpCode={0}, TranquilityCode={1} exception={2}",
                                      tqhe.HttpCode, tqhe.TranquilityCode, tqhe);
                tqAuthResult = new TqAuthResult(TqLoginResult.Failure);
            }
            catch (HttpRequestException hre)
            {
                m_logger.Info("Tranquility login failed. Service not found. {0}", hre);
                tqAuthResult = new TqAuthResult(TqLoginResult.Unavailable);
            }
            catch (Exception fe) when (fe is FormatException || fe is OverflowException)
            {
                m_logger.Info("Invalid value for Port {0}", fe);
                tqAuthResult = new TqAuthResult(TqLoginResult.Unavailable);
            }
            catch (Exception e)
            {
                m_logger.Warning("Tranquility login failed unexpectedly {0}", e);
                tqAuthResult = new TqAuthResult(TqLoginResult.Unavailable);
            }
            return tqAuthResult;
        }

        private string GetHostMatchingClusterGid_(ClusterGid clusterGid)
        {
            // Takes the first catalog server whose Id converts to this cluster gid, then that
            // server's first secure endpoint. A server with no endpoints yields null.
            var server = m_guiManager.SystemCatalog.Servers.FirstOrDefault(s => s.Id.ToClusterGid == clusterGid);
            if (server == null)
            {
                return null;
            }

            var endpoint = server.SecureEndpoints.FirstOrDefault();
            return endpoint?.Host;
        }

        private readonly ITqSystemCache m_systemCache;
        private readonly HttpClient m_client;
        private readonly IGuiManager m_guiManager;
        private readonly bool m_enableTranquilityLogin;
        private readonly Logger m_logger = new Logger(typeof(TqLogin).FullName);
    }
}
