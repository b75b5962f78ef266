/*
 * Picks a server for the maps component from the system catalog of the given or singleton
 * GuiManager. Only connected, authenticated servers at or above a minimum version qualify, and one
 * whose major and minor version match the client is preferred. Null is returned when none qualify.
 * Dispose drops the GuiManager reference, so FindOptimalServer must be called before Dispose.
 */
using System;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent
{
    public class MapServerFinder : IMapServerFinder, IDisposable
    {
        /// <summary>
        /// Servers below this version are ignored; CompareTo &gt;= 0 admits this version itself.
        /// </summary>
        private static readonly EagleCs.Version k_mapsInitialReleaseVersion = new EagleCs.Version(7, 5, 0, 0, 0);
                
        private Logger m_logger = new Logger("GuiClr.MapComponent.Logger");

        private GuiManager m_guiManager;

        public MapServerFinder(GuiManager guiManager = null)
        {
            m_guiManager = guiManager ?? GuiManager.Instance;
        }

        public void Dispose()
        {
            m_guiManager = null;
        }

        public IServerInfo FindOptimalServer()
        {
            IServerInfo serverUrl = null;

            // only connected servers with appropriate version are relevant
            var eligibleServers = m_guiManager.SystemCatalog.Servers.Where(s => s.IsConnected && s.IsAuthenticated && s.Version.CompareTo(k_mapsInitialReleaseVersion) >= 0);
            // eligibleServers is a deferred query, so Any and each FirstOrDefault re-read the
            // catalog's server list.
            if (!eligibleServers.Any())
            {
                m_logger.Debug("Cannot Create Maps URL. No servers supporting Maps Component Exist");
            }
            else 
            {
                // prefer a server whose major and minor version match the client,
                // otherwise take the first eligible one
                Version guiManagerVersion = m_guiManager.Version;
                var clientVersion = new EagleCs.Version(Convert.ToUInt32(guiManagerVersion.Major), Convert.ToUInt32(guiManagerVersion.Minor), Convert.ToUInt32(guiManagerVersion.Build), Convert.ToUInt32(guiManagerVersion.Revision), 0U);

                IServerInfo optimalServerByMajorMinor = eligibleServers.FirstOrDefault(s => s.Version.Major == clientVersion.Major && s.Version.Minor == clientVersion.Minor);

                if (optimalServerByMajorMinor == null)
                {
                    // Example: a client at 7.6 with eligible servers at 7.5 and 7.7 has no
                    // major/minor match, so the first of them in catalog order is returned; build
                    // and revision are never compared.
                    serverUrl = eligibleServers.FirstOrDefault();
                }
                else
                {
                    serverUrl = optimalServerByMajorMinor;
                }
            }

            return serverUrl;
        }
    }
}
