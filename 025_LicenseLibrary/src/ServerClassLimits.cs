/*
 * Defines the maximum feature counts allowed on each of the three common server editions and
 * converts a row into a FeatureCounts that ApplyServerLimits can take a per-feature minimum
 * against. Enterprise is set to the ushort maximum throughout, so capping leaves it unchanged.
 * Universal has no row, which is why it must be removed before the caps are applied. Lookups work
 * with any ServerClass instance of the same edition because ServerClass equality and hashing go by
 * edition.
 */
using System.Collections.Generic;

namespace LicenseLibrary
{
    public class ServerClassLimits
    {
        /// <summary>
        /// Arguments follow the constructor order: cameras, clients, LPRs, text-transaction
        /// sources, children per cluster, analytics, face, failover, weapon detection; e.g. Core
        /// allows 24 cameras and 2 clients and no face channels.
        /// </summary>
        private static readonly Dictionary<ServerClass, ServerClassLimits> s_serverLimits = new Dictionary<ServerClass, ServerClassLimits>
        {
            { new ServerClass(LicenseServerEdition.Enterprise), new ServerClassLimits(65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535, 65535) },
            { new ServerClass(LicenseServerEdition.Standard), new ServerClassLimits( 75, 10, 65535, 65535, 24, 75, 0, 0, 0) },
            { new ServerClass(LicenseServerEdition.Core), new ServerClassLimits(24, 2, 65535, 65535, 1, 24, 0, 0, 0) }
        };

        public ushort MaxCameraConnections { get; }
        public ushort MaxClients { get; }
        public ushort MaxLprs { get; }
        public ushort MaxTextTransactionSources { get; }
        public ushort ChildrenPerCluster { get; }
        public ushort MaxAnalyticsChannels { get; }
        public ushort MaxFaceChannels { get; }
        public ushort MaxFailoverChannels { get; }
        public ushort MaxWeaponDetectionChannels { get; }

        public static Dictionary<ServerClass, ServerClassLimits> ServerClassLimitsDict
        {
            get => s_serverLimits;
        }

        public ServerClassLimits(ushort maxCams,
                                 ushort maxClients,
                                 ushort maxLprs,
                                 ushort maxTtxSources,
                                 ushort childrenPerCluster,
                                 ushort maxAnalyticsChans,
                                 ushort maxFaceChs,
                                 ushort maxFailoverChs,
                                 ushort maxWeaponChs)
        {
            MaxCameraConnections = maxCams;
            MaxClients = maxClients;
            MaxLprs = maxLprs;
            MaxTextTransactionSources = maxTtxSources;
            ChildrenPerCluster = childrenPerCluster;
            MaxAnalyticsChannels = maxAnalyticsChans;
            MaxFaceChannels = maxFaceChs;
            MaxFailoverChannels = maxFailoverChs;
            MaxWeaponDetectionChannels = maxWeaponChs;
        }

        public FeatureCounts ToFeatureCounts()
        {
            // Several features share one limit: clients cap LAN, integration and WEP integration
            // clients, LPRs cap both LPR kinds, and cameras cap plain and FIPS device connections.
            // SDK, audio, speaker and gateway counts get ushort.MaxValue, so the minimum never
            // lowers them.
            return new FeatureCounts()
            {
                DeviceConnections = MaxCameraConnections,
                LANClients = MaxClients,
                LprChannels = MaxLprs,
                SdkClients = ushort.MaxValue,
                IntegrationClients = MaxClients,
                AudioChannels = ushort.MaxValue,
                TextTransactSources = MaxTextTransactionSources,
                SpeakerChannels = ushort.MaxValue,
                GatewayConnections = ushort.MaxValue,
                AnalyticsChannels = MaxAnalyticsChannels,
                FailoverChannels = MaxFailoverChannels,
                OpenAlprChannels = MaxLprs,
                FaceMatchChannels = MaxFaceChannels,
                IntegrationWEPClients = MaxClients,
                FipsDeviceConnections = MaxCameraConnections,
                WeaponDetectionChannels = MaxWeaponDetectionChannels
            };
        }
    }
}
