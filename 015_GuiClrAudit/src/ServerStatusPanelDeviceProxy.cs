/*
 * Holds the display state for a server status panel: one class per network interface and one per
 * device, whose setters report changes through ProxyBase notifications. The device class fills its
 * fields from a RootInfo, or from an EntityInfo paired with its RootInfo. It then registers a
 * handler on the system catalog's entity-list change event under its device id, and Dispose
 * removes that handler. Live settings arrive through ViewValueChanged, which turns a typed Iota
 * into text and routes it by the last segment of its path to one of four display properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.Iotas;

namespace GuiClr.Audit
{
    /// <summary>
    /// The network number is fixed at construction and has no setter. Address, name and traffic
    /// figures are assigned later, and each assignment raises a notification carrying the
    /// property's name.
    /// </summary>
    public class ServerStatusPanelNetworkProxy : ProxyBase
    {
        private string m_networkIp;
        private string m_networkName;
        private string m_networkNum;
        private decimal m_networkTrafficInbound;
        private decimal m_networkTrafficOutbound;
        private decimal m_networkLinkSpeed;

        public ServerStatusPanelNetworkProxy(string networkNum)
        {
            m_networkNum = networkNum;
        }

        public string NetworkNumber
        {
            get { return m_networkNum; }
        }

        public string NetworkIp
        {
            get { return m_networkIp; }
            // The notification is raised on every assignment, with no equality check in this
            // setter.
            set { m_networkIp = value; RaisePropertyChanged_("NetworkIp"); }
        }

        public string NetworkName
        {
            get { return m_networkName; }
            set { m_networkName = value; RaisePropertyChanged_("NetworkName"); }
        }

        public decimal NetworkTrafficInbound
        {
            get { return m_networkTrafficInbound; }
            set { m_networkTrafficInbound = value; RaisePropertyChanged_("NetworkTrafficInbound"); }
        }

        public decimal NetworkTrafficOutbound
        {
            get { return m_networkTrafficOutbound; }
            set { m_networkTrafficOutbound = value; RaisePropertyChanged_("NetworkTrafficOutbound"); }
        }

        public decimal NetworkTrafficLinkSpeed
        {
            get { return m_networkLinkSpeed; }
            set { m_networkLinkSpeed = value; RaisePropertyChanged_("NetworkTrafficLinkSpeed"); }
        }
    }

    public class ServerStatusPanelDeviceProxy : ProxyBase, IDisposable
    {
        #region Member Variables

        private string m_ip;

        private string m_macAddress;

        private string m_fwVersion;

        private string m_make;

        private string m_model;

        private string m_serialNumber;

        private string m_name;

        private string m_location;

        private string m_bitRate;

        private string m_resolution;

        private string m_quality;

        private string m_imageRate;

        private DeviceGid m_deviceId;

        private string m_logicalId;

        private string m_cameraIdString;

        /// <summary>
        /// Assigning this field directly skips the change notification that the IsConnected setter
        /// raises.
        /// </summary>
        public bool m_isConnected;

        #endregion Member Variables

        #region Constructors

        /// <summary>
        /// A null info leaves every field at its default and registers no handler.
        /// </summary>
        public ServerStatusPanelDeviceProxy(RootInfo info)
        {
            if (info == null)
            {
                return;
            }

            m_deviceId = info.Id;
            m_isConnected = info.IsConnected;
            m_name = info.Name;
            m_location = info.Location;
            m_ip = info.EndpointAddress;
            m_macAddress = info.PhysicalAddress;
            m_serialNumber = info.SerialNumber;
            m_make = info.Manufacturer;
            m_model = info.Model;
            m_fwVersion = info.Version;

            // Only RootInfos that are cameras can display logical id
            if (info.RootType == RootType.Camera)
            {
                // Takes the first camera entity the catalog lists under this device id. If there
                // is none, CameraIdString and LogicalId stay null.
                var entityInfo = GuiManager.Instance.SystemCatalog.GetEntities(m_deviceId).FirstOrDefault(e => e.EntityType == EntityInfoType.camera);
                if (entityInfo != null)
                {
                    m_cameraIdString = entityInfo.Id.DeviceIdString;
                    var camInfo = entityInfo as EntityInfoCamera;
                    // uint.MaxValue marks a camera with no logical id and is shown as an empty
                    // string. For example, 7 becomes "7" and 4294967295 becomes "".
                    if (camInfo != null)
                        m_logicalId = (camInfo.LogicalId != uint.MaxValue) ? camInfo.LogicalId.ToString() : String.Empty;
                }
            }

            // Dispose removes the handler under whatever m_deviceId holds at that time, so the key
            // must still match the one used here for the removal to find it.
            GuiManager.Instance.SystemCatalog.EntityInfoListChanged[m_deviceId] += OnEntityInfoListChanged_;
        }

        /// <summary>
        /// Identity, name and location come from the entity; address, hardware details and
        /// connection state come from rootInfo. Only entityInfo is checked for null; rootInfo is
        /// dereferenced unconditionally.
        /// </summary>
        public ServerStatusPanelDeviceProxy(EntityInfo entityInfo, RootInfo rootInfo)
        {
            if (entityInfo == null)
            {
                return;
            }
            m_deviceId = entityInfo.Id;
            // The camera id is read straight from the entity's own id, with no catalog lookup as
            // in the RootInfo constructor.
            m_cameraIdString = entityInfo.Id.DeviceIdString;
            m_name = entityInfo.Name;
            m_location = entityInfo.Location;

            // Only RootInfos that are cameras can display logical id
            if (entityInfo is EntityInfoCamera)
            {
                var camInfo = entityInfo as EntityInfoCamera;
                m_logicalId = (camInfo.LogicalId != uint.MaxValue) ? camInfo.LogicalId.ToString() : String.Empty;
            }

            m_ip = rootInfo.EndpointAddress;
            m_macAddress = rootInfo.PhysicalAddress;
            m_serialNumber = rootInfo.SerialNumber;
            m_make = rootInfo.Manufacturer;
            m_model = rootInfo.Model;
            m_fwVersion = rootInfo.Version;
            m_isConnected = rootInfo.IsConnected;

            GuiManager.Instance.SystemCatalog.EntityInfoListChanged[m_deviceId] += OnEntityInfoListChanged_;
        }

        public void Dispose()
        {
            GuiManager.Instance.SystemCatalog.EntityInfoListChanged[m_deviceId] -= OnEntityInfoListChanged_;
        }
        #endregion Constructors

        #region Properties

        public string CameraIdString
        {
            get { return m_cameraIdString; }
        }

        public DeviceGid DeviceId
        {
            get { return m_deviceId; }
            // Changing the id here does not move the catalog subscription, which stays under the
            // id used at construction.
            set { SetValue_(ref m_deviceId, value, () => DeviceId); }
        }

        public string Ip
        {
            get { return m_ip; }
            set { SetValue_(ref m_ip, value, () => Ip); }
        }

        public string MacAddress
        {
            get { return m_macAddress; }
            set { SetValue_(ref m_macAddress, value, () => MacAddress); }
        }

        public string FirmwareVersion
        {
            get { return m_fwVersion; }
            set { SetValue_(ref m_fwVersion, value, () => FirmwareVersion); }
        }

        public string Make
        {
            get { return m_make; }
            set { SetValue_(ref m_make, value, () => Make); }
        }

        public string Model
        {
            get { return m_model; }
            set { SetValue_(ref m_model, value, () => Model); }
        }

        public string SerialNumber
        {
            get { return m_serialNumber; }
            set { SetValue_(ref m_serialNumber, value, () => SerialNumber); }
        }

        public string Name
        {
            get { return m_name; }
            set { SetValue_(ref m_name, value, () => Name); }
        }

        public string Location
        {
            get { return m_location; }
            set { SetValue_(ref m_location, value, () => Location); }
        }

        public string BitRate
        {
            get { return m_bitRate; }
            set { SetValue_(ref m_bitRate, value, () => BitRate); }
        }

        public string Resolution
        {
            get { return m_resolution; }
            set { SetValue_(ref m_resolution, value, () => Resolution); }
        }

        public string Quality
        {
            get { return m_quality; }
            set { SetValue_(ref m_quality, value, () => Quality); }
        }

        public string ImageRate
        {
            get { return m_imageRate; }
            set { SetValue_(ref m_imageRate, value, () => ImageRate); }
        }

        public string LogicalId
        {
            get { return m_logicalId; }
            set { SetValue_(ref m_logicalId, value, () => LogicalId); }
        }

        public bool IsConnected
        {
            get { return m_isConnected; }
            set { SetValue_(ref m_isConnected, value, () => IsConnected);}
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// value must be non-null, since its Type is read first. The cast for each case relies on
        /// Type matching the value's runtime class.
        /// </summary>
        public void ViewValueChanged(string path, Iota value)
        {
            // "UNKNOWN" doubles as a sentinel, so a string value whose text is exactly "UNKNOWN"
            // is dropped just like an unsupported type.
            var stringToken = "UNKNOWN";
            switch (value.Type)
            {
                case IotaType.Bool:
                    stringToken = (value as IotaBool).Value.ToString();
                    break;
                case IotaType.Double:
                    // Double and float values are formatted with the current culture, so 12.5 may
                    // appear as "12,5" on some systems.
                    stringToken = (value as IotaDouble).Value.ToString();
                    break;
                case IotaType.Float:
                    stringToken = (value as IotaFloat).Value.ToString();
                    break;
                case IotaType.String:
                    stringToken = (value as IotaString).Value.ToString();
                    break;
                case IotaType.S32:
                    stringToken = (value as IotaS32).Value.ToString();
                    break;
                case IotaType.S64:
                    stringToken = (value as IotaS64).Value.ToString();
                    break;
                case IotaType.U32:
                    stringToken = (value as IotaU32).Value.ToString();
                    break;
                case IotaType.U64:
                    stringToken = (value as IotaU64).Value.ToString();
                    break;
                default:
                    stringToken = "UNKNOWN";
                    break;
            }
            if (stringToken != "UNKNOWN")
            {
                // Only the final segment selects the target property. For example,
                // "Video/Stream1/ImageQuality" yields "ImageQuality", which updates Quality. A
                // path without '/' is used whole, and names not listed below are ignored.
                var paths = path.Split('/');
                var lastPath = paths[paths.Length - 1];
                switch (lastPath)
                {
                    case "ImageQuality":
                        // Writes through SetValue_ on the backing field, giving the same result as
                        // assigning the Quality property.
                        SetValue_(ref m_quality, stringToken, () => Quality);
                        break;
                    case "PrimaryAverageBitrate_kbps":
                        SetValue_(ref m_bitRate, stringToken, () => BitRate);
                        break;
                    case "Resolution":
                        SetValue_(ref m_resolution, stringToken, () => Resolution);
                        break;
                    case "RequestedFrameRate":
                        SetValue_(ref m_imageRate, stringToken, () => ImageRate);
                        break;
                }
            }
        }

        /// <summary>
        /// Only added entities are examined; removedEntities is ignored, so a removed camera leaves
        /// CameraIdString unchanged.
        /// </summary>
        private void OnEntityInfoListChanged_(IEnumerable<EntityInfo> addedEntities, IEnumerable<DeviceGid> removedEntities)
        {
            // The match is on RootString rather than the full id, so any camera added under the
            // same root qualifies.
            if (addedEntities.Any(e => e.EntityType == EntityInfoType.camera && e.Id.RootString == m_deviceId.RootString))
            {
                // When several added cameras match, the first one wins. The new id is written
                // straight to the field, with no change notification.
                m_cameraIdString = addedEntities.FirstOrDefault(e => e.EntityType == EntityInfoType.camera && e.Id.RootString == m_deviceId.RootString).Id.DeviceIdString;
            }
        }
        #endregion Methods
    }
}
