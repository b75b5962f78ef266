using System;
using System.IO;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using ProtoBuf;

namespace GuiClr.ViewWindow.FocusAttention
{
    /// <summary>
    /// Loads and saves one user's focus-attention filter as a protobuf file under the roaming
    /// application data folder, and fills in the permission-based flags that are never taken from
    /// the file.
    /// </summary>
    public class FocusAttentionFilterFileReadWrite : IFocusAttentionFilterReadWrite, IDisposable
    {
        const string k_focusAttentionFiltersPath = @"Galrarel\Client\FocusAttentionSettings.dat";

        readonly Logger m_logger = new Logger("GuiClr.ViewWindow.FocusAttention");

        /// <summary>
        /// The saved or default filter is always overwritten with the current Can-show flags, so a
        /// file copied from another user or machine cannot grant views this session lacks.
        /// </summary>
        public IFocusAttentionFilter Read()
        {
            IFocusAttentionFilter foaFilter = LoadFilter_();

            LoadDynamicFilters_(foaFilter);

            return foaFilter;
        }

        public bool Write(IFocusAttentionFilter filter)
        {
            // A filter that is not a FocusAttentionFilter becomes null here, Serialize logs and
            // returns null, and ByteArrayToFile then fails on the null array and reports false.
            var bytes = Serialize(filter as FocusAttentionFilter);
            return ByteArrayToFile(GetFilePath_(), bytes);
        }

        public bool HasFilter
        {
            get { return File.Exists(GetFilePath_()); }
        }

        public void Dispose()
        {
            m_logger?.Dispose();
        }

        /// <summary>
        /// A missing file, an unreadable payload or a null result all fall back to the defaults, so
        /// Read never returns null. A failure in File.ReadAllBytes itself is not caught.
        /// </summary>
        IFocusAttentionFilter LoadFilter_()
        {
            IFocusAttentionFilter filter = null;
            if (!HasFilter)
            {
                filter = GetDefaultFilter_();
            }
            else
            {
                var data = File.ReadAllBytes(GetFilePath_());
                var savedFilter = Deserialize<FocusAttentionFilter>(data);
                filter = savedFilter is null ? GetDefaultFilter_() : savedFilter;
            }

            return filter;
        }

        void LoadDynamicFilters_(IFocusAttentionFilter foaFilter)
        {
            // Cameras from every cluster in the catalog, whether or not it is connected; the Any
            // checks below then require a connected device.
            var allDeviceGids = GuiManager.Instance.SystemCatalog.Clusters.SelectMany(item => ClusterOps.GetAllCamerasUnderCluster(item.Id)).ToList();

            foaFilter.CanShowClassifiedObjectAnomalies = allDeviceGids.Any(deviceGid => DeviceOps.HasUnusualActivityDetectionSupport(deviceGid) && DeviceOps.IsConnected(deviceGid));

            var facialRecognitionEnabled = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SystemFaceWatchListsRead) &&
                GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.DeviceStreamLive);
            var hasFacialRecognitionCapabilities = allDeviceGids.Any(deviceGid =>
                DeviceOps.HasAnalyticsCap(deviceGid, SetupAnalyticCaps.Face) &&
                DeviceOps.IsConnected(deviceGid));
            // Face matches need both the two privileges and at least one connected camera with
            // face analytics.
            foaFilter.CanShowFaceMatches = facialRecognitionEnabled && hasFacialRecognitionCapabilities;

            var lprEnabled = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SystemLicensePlateWatchListsRead) &&
                GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.DeviceStreamLive);
            // Licence-plate matches depend only on privileges, not on any camera capability.
            foaFilter.CanShowLprMatches = lprEnabled;

            foaFilter.CanShowWeapon = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.DeviceLive_Interactive);
        }

        /// <summary>
        /// Motion and weapon start hidden. The Can-show flags set here are replaced by
        /// LoadDynamicFilters_ straight after loading.
        /// </summary>
        IFocusAttentionFilter GetDefaultFilter_()
        {
            return new FocusAttentionFilter
            {
                ShowAlarms = true,
                ShowAnalytics = true,
                ShowAnomalies = true,
                ShowClassifiedObjectAnomalies = true,
                ShowMotion = false,
                ShowFaceMatches = true,
                ShowLprMatches = true,
                ShowNoFaceMask = true,
                ShowWeapon = false,
                CanShowClassifiedObjectAnomalies = false,
                ShouldHideMiniMap = true,
                ShouldHideDeviceHexagons = true
            };
        }

        string GetFilePath_()
        {
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                k_focusAttentionFiltersPath);
        }

        #region Add missing IFocusAttentionFilterReadWrite method

        /// <summary>
        /// This methods copies the content of a byteArray to a file
        /// </summary>
        /// <param name="fileName">In the full path where we want to write the file to.</param>
        /// <param name="byteArray">The data we want to write to the file.</param>
        /// <returns>Returns true if we were able to write the data to a file.  
        /// Returns false if anything goes wrong with open/writing the file.</returns>
        public bool ByteArrayToFile(string fileName, byte[] byteArray)
        {
            try
            {
                // A new profile has no folder for the file yet.
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                // FileMode.Create truncates an existing file, so a failed write can leave a
                // partial or empty file, which Read then treats as defaults.
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    fs.Write(byteArray, 0, byteArray.Length);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deserializes a memory stream of bytes ( that came from a file ) and tries to 
        /// convert the steam into an object of type T.
        /// </summary>
        /// <typeparam name="T">The type of the object we want to convert. see <see cref="FocusAttentionFilter"/>.</typeparam>
        /// <param name="data">The data of the serialized object.</param>
        /// <returns>If the conversion was successful it'll return the object otherwise it
        /// will return null.</returns>
        public T Deserialize<T>(byte[] data) where T : class
        {
            if (data == null)
            {
                return null;
            }

            try
            {
                using (var ms = new MemoryStream(data))
                {
                    var serializedObject = ProtoBuf.Serializer.Deserialize<T>(ms);
                    return serializedObject;
                }
            }

            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Tries to convert an object into a byte array so it'll
        /// be easier to write/save.
        /// </summary>
        /// <typeparam name="T">The type of object we want to convert.</typeparam>
        /// <param name="item">The object we want to convert to byte array.</param>
        /// <returns>Will return the converted object.</returns>
        public byte[] Serialize<T>(T item) where T : class
        {
            try
            {
                var filter = item as FocusAttentionFilter;
                if (filter is null)
                {
                    throw new ArgumentException("There is no item to serialize.");
                }

                using (var m = new MemoryStream())
                {
                    // The cluster of the first excluded device picks the serialization context.
                    // With no exclusions, plain protobuf is used instead.
                    var clusterGid = filter.GidsToExclude.Select(value => value.ToClusterGid).FirstOrDefault();
                    if (clusterGid != null)
                    {
                        var serializationContext = new GuiClr.App.SerializationContext(clusterGid);
                        GuiClr.App.Serializer.SerializeAll(m, filter, serializationContext);
                    }
                    else
                    {
                        ProtoBuf.Serializer.Serialize(m, item);
                    }
                    
                    return m.ToArray();
                }
            }
            catch (Exception exc)
            {
                m_logger.Error(exc.Message);
                return null;
            }
        }

        #endregion
    }
}
