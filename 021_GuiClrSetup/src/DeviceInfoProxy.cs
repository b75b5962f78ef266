using System.Collections.Generic;
using System.Linq;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Setup
{
    /// <summary>
    /// A device the replacement dialog adds in place of another: its id and name, its parent and
    /// sibling, the API and connection security it is reached with (what its discovery offers),
    /// and the failover level and connection priority it takes over.
    /// </summary>
    public class DeviceInfoProxy : ProxyBase
    {
        public DeviceInfoProxy( DeviceGid gid )
        {
            Gid = gid;
        }

        public DeviceGid Gid { get; }
        public Gid SiblingGid { get; set; }
        public Gid ParentGid { get; set; }
        public string DisplayName { get; set; }
        public bool IsExistingItem { get; set; }
        public DeviceGid NominatedDeviceId { get; set; }
        public int Failover { get; set; }
        public int Priority { get; set; }
        public DeviceApiType ApiType { get; set; }
        public SecureConnectionTypes SecureConnectionType { get; set; }

        /// <summary>
        /// The APIs the device can be added with on the chosen server: the server's APIs that the
        /// device's discovery reports (all the server's when the device has no discovery).
        /// </summary>
        public List<ApiInfo> AvailableApiTypes { get; private set; } = new List<ApiInfo>();

        public SecureConnectionTypes AvailableSecureConnectionTypes
        {
            get { return Discovery_?.GetDeviceApiSecureConnectionTypes( ApiType ) ?? SecureConnectionTypes.None; }
        }

        public bool IsFactoryDefault
        {
            get { return Discovery_?.IsFactoryDefault ?? false; }
        }

        public string PhysicalAddressString
        {
            get { return Discovery_?.PhysicalAddress; }
        }

        public void UpdateApiInfo( IEnumerable<IServerInfo> servers, ServerGid server )
        {
            IServerInfo serverInfo = servers.FirstOrDefault( s => s.Id == server );
            IEnumerable<ApiInfo> apis = serverInfo?.DeviceApis ?? Enumerable.Empty<ApiInfo>();
            DeviceDiscoveryInfo discovery = Discovery_;
            if( discovery != null )
            {
                apis = apis.Where( api => discovery.DeviceApis.Contains( api.ApiType ) );
            }
            AvailableApiTypes = apis.ToList();
        }

        private DeviceDiscoveryInfo Discovery_
        {
            get { return GuiManager.Instance.ClusterManager.GetUniversalDeviceDiscoveries( Gid.ToUniversalDeviceGid ).FirstOrDefault(); }
        }
    }
}
