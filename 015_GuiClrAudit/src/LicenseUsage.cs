using System.Linq;

namespace GuiClr.App
{
    /// <summary>
    /// Licence counts of a server or a site: how many of each licensed feature are in use and, where
    /// the directory reports it, how many are licensed. Filled from the site's licence info (019
    /// SiteLicensesInfo) and from the /Status/SystemHealth license values (015 SiteHealthServerProxy).
    /// </summary>
    public class LicenseUsage
    {
        public int CameraChannelsUsed { get; set; }
        public int CameraChannelsTotal { get; set; }
        public int FipsCameraChannelsUsed { get; set; }
        public int FipsCameraChannelsTotal { get; set; }
        public int AnalyticsChannelsUsed { get; set; }
        public int AnalyticsChannelsTotal { get; set; }
        public int FailoverChannelsUsed { get; set; }
        public int FailoverChannelsTotal { get; set; }
        public int PosSourcesUsed { get; set; }
        public int PosSourcesTotal { get; set; }
        public int Lpr5ChannelsUsed { get; set; }
        public int Lpr5ChannelsTotal { get; set; }
        public int Lpr6ChannelsUsed { get; set; }
        public int Lpr6ChannelsTotal { get; set; }
        public int FaceMatchChannelsUsed { get; set; }
        public int FaceMatchChannelsTotal { get; set; }
        public int WeaponDetectionChannelsUsed { get; set; }
        public int WeaponDetectionChannelsTotal { get; set; }
        public int ClientConnectionsUsed { get; set; }
        public int SdkConnectionsUsed { get; set; }
        public int IntegrationConnectionsUsed { get; set; }
        public int IntegrationWEPConnectionsUsed { get; set; }
        public int AudioChannelsUsed { get; set; }
        public int SpeakerChannelsUsed { get; set; }
        public int GatewayConnectionsUsed { get; set; }

        /// <summary>
        /// True once any count, used or licensed, is above zero.
        /// </summary>
        public bool HasUsage
        {
            get
            {
                return new[]
                {
                    CameraChannelsUsed, CameraChannelsTotal, FipsCameraChannelsUsed, FipsCameraChannelsTotal,
                    AnalyticsChannelsUsed, AnalyticsChannelsTotal, FailoverChannelsUsed, FailoverChannelsTotal,
                    PosSourcesUsed, PosSourcesTotal, Lpr5ChannelsUsed, Lpr5ChannelsTotal, Lpr6ChannelsUsed,
                    Lpr6ChannelsTotal, FaceMatchChannelsUsed, FaceMatchChannelsTotal, WeaponDetectionChannelsUsed,
                    WeaponDetectionChannelsTotal, ClientConnectionsUsed, SdkConnectionsUsed, IntegrationConnectionsUsed,
                    IntegrationWEPConnectionsUsed, AudioChannelsUsed, SpeakerChannelsUsed, GatewayConnectionsUsed,
                }.Any(count => count > 0);
            }
        }
    }
}
