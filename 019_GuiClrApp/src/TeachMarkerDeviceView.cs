/*
 * Keeps a per-device cache of teach markers mirrored from a directory view under the device's
 * teach-marker folder, and writes marker changes back to it. The constructor opens the view on the
 * keys under the device folder and subscribes to change and delete notifications. Those handlers
 * are the only code that fills or prunes the Markers dictionary, which is keyed by the last path
 * segment, the marker's GID string. Add, update and remove calls stage key writes or deletes on
 * the view and commit them. Open and commit failures are reported through a modal message box and
 * the optional fail handler.
 */
using EagleClr;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;
using System;
using System.Collections.Generic;
using System.IO;

namespace GuiClr.App
{
    public class TeachMarkerDeviceView : ITeachMarkerDeviceView, IDisposable
    {
        #region Constructor

        public TeachMarkerDeviceView(DeviceGid deviceGid, ViewFailHandler viewFailHandler)
        {
            m_iotas = new Dictionary<uint, IotaExtended>();
            Device = deviceGid;
            m_view = new DirectoryView(deviceGid.ToServerGid);

            // Opens the view on every key under this device's marker folder; OnViewOpened_
            // receives the outcome through the callback.
            m_view.Open(new string[] { k_teachMarkersPath + deviceGid.DeviceIdString + "/*" }, OnViewOpened_);

            m_view.ValueChanged += OnValueChanged_;
            m_view.ValueDeleted += OnValueDeleted_;

            Markers = new Dictionary<string, TeachMarker>();

            // The "fail handler" optionally called here is meant for cleanup, report-building and other
            //   operations that can't run until the view has successfully initialized.
            m_viewFailHandler = viewFailHandler;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Handlers are detached before the view is disposed, so the view no longer refers back to
        /// this object.
        /// </summary>
        public void Dispose()
        {
            m_view.ValueChanged -= OnValueChanged_;
            m_view.ValueDeleted -= OnValueDeleted_;
            m_view.Dispose();
        }

        #endregion

        #region ITeachMarkerDeviceView implementation
        /// <summary>
        /// Writes one marker for objectId to the view, either updating the cached marker with that
        /// object id or creating one with a fresh GID. The change reaches storage only when a call
        /// passes bIsLastMarker, so callers can stage several markers and commit them as one batch.
        /// If the session user for the device's cluster can't be found, the method returns without
        /// writing.
        /// </summary>
        public void AddUpdateMarker(DateTime startTime, uint objectId, uint objectClass, bool response, bool bIsLastMarker)
        {
            SerializationContext context = new SerializationContext(Device.ToServerGid);

            MemoryStream stream = new MemoryStream();
            UserGid userGid = null;
            string userName = "";
            if (!GuiManager.Instance.LoginManager.GetUser(Device.ToClusterGid, out userGid, out userName))
            {
                sr_logger.Error("Failed to retrieve session user.");
                return;
            }

            // Find existing marker, otherwise create a new TeachMarker object
            TeachMarker marker = null;
            // Linear search by object id; reusing the first match keeps its GID, and so its key
            // path, unchanged.
            foreach (var localMarker in MarkerList)
            {
                if (localMarker.ObjectId == objectId)
                {
                    marker = localMarker;
                    break;
                }
            }
            if (marker == null)
            {
                marker = new TeachMarker();
                marker.TeachMarkerGid = TeachMarkerGid.Generate(Device.ToServerGid);
            }
            // Every field is overwritten, including CreationTime, which is set to the current
            // local time on updates as well as on creation.
            marker.StartTime = DateTimeOps.DateTimeToNanoSeconds(startTime);
            marker.UserName = userName;
            marker.CreationTime = DateTimeOps.DateTimeToNanoSeconds(DateTime.Now);
            marker.UserGid = userGid;
            marker.DeviceGid = Device;
            marker.ObjectId = objectId;
            marker.ObjectClass = objectClass;
            marker.TeachResponse = response;
            Serializer.SerializeAll(stream, marker, context);
            string path = k_teachMarkersPath + Device.DeviceIdString + "/" + marker.TeachMarkerGid.GidAsString;
            // The stream is rewound after serialization so the reader sees the serialized text
            // from its start.
            stream.Position = 0;
            using (StreamReader readStream = new StreamReader(stream))
            {
                string stringContent = readStream.ReadToEnd();
                // The iota carries the serialized text, and its Value is set to the stream itself,
                // which OnValueChanged_ reads back as a Stream to deserialize.
                IotaExtended iota = new IotaExtended("TeachMarker", stringContent);
                iota.Value = stream;
                try
                {
                    // A GID already in Markers means the view holds this key, so its value is set;
                    // a freshly generated GID is not in Markers, so the key is created.
                    if (!Markers.ContainsKey(marker.TeachMarkerGid.GidAsString))
                    {
                        m_view.CreateKey(path, iota);
                    }
                    else
                    {
                        m_view.SetValue(path, iota);
                    }

                    if (bIsLastMarker)
                    {
                        m_view.Commit(OnCommitDone_);
                    }
                }
                catch (Exception ex)
                {
                    // Failures from the view calls are only logged as warnings, and the caller
                    // gets no signal.
                    sr_logger.Warning("Failed to set teach marker. Error: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the key of the first marker whose object id matches and commits at once; for an
        /// unknown id, a warning is logged and nothing is written.
        /// </summary>
        public void RemoveMarker(uint objectId)
        {
            // Find existing marker, otherwise return as the marker does not exist
            TeachMarker marker = null;
            foreach (var localMarker in MarkerList)
            {
                if (localMarker.ObjectId == objectId)
                {
                    marker = localMarker;
                    break;
                }
            }
            if (marker == null)
            {
                sr_logger.Warning("Teach marker not found: " + objectId);
                return;
            }

            string path = k_teachMarkersPath + Device.DeviceIdString + "/" + marker.TeachMarkerGid.GidAsString;
            m_view.DeleteKey(path);
            m_view.Commit(OnCommitDone_);
        }

        /// <summary>
        /// Stages a delete for each cached marker and commits them together; the commit is issued
        /// even when there are no markers.
        /// </summary>
        public void RemoveAllMarkers()
        {
            foreach (var localMarker in MarkerList)
            {
                string path = k_teachMarkersPath + Device.DeviceIdString + "/" + localMarker.TeachMarkerGid.GidAsString;
                m_view.DeleteKey(path);
            }
            m_view.Commit(OnCommitDone_);
        }
        #endregion

        #region Events

        /// <summary>
        /// Only failure is acted on: it is logged, the user sees a modal box, and the optional fail
        /// handler receives the error.
        /// </summary>
        private void OnViewOpened_(object o, Error error)
        {
            // If error, enable Modal Message Box
            if (ErrorUtil.IsFailure(error))
            {
                sr_logger.Error("Failed to open view: " + error);
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Stop);

                if (m_viewFailHandler != null)
                {
                    m_viewFailHandler(error);
                }
            }
        }

        /// <summary>
        /// Mirrors a changed key into Markers. For a path ending in /Markers/&lt;device
        /// id&gt;/&lt;gid&gt;, splitting on '/' leaves the gid as the last element, which becomes
        /// the dictionary key. Values that are not IotaExtended are ignored.
        /// </summary>
        private void OnValueChanged_(string path, Iota value, bool bIsLastValue)
        {
            string deviceTeachPath = k_teachMarkersPath + Device.DeviceIdString + "/";
            // Contains is used rather than a prefix test, so the device folder may appear anywhere
            // in the path.
            if (!path.Contains(deviceTeachPath))
            {
                sr_logger.Error("Failed to update value, path does not match device: " + deviceTeachPath + " " + Device.DeviceIdString);
                return;
            }

            if (!(value is IotaExtended))
            {
                return;
            }

            Stream stream = (value as IotaExtended).Value as Stream;
            SerializationContext context = new SerializationContext(Device.ToServerGid);
            TeachMarker marker = Serializer.Deserialize<TeachMarker>(stream, context);

            string[] pathArr = path.Split('/');
            string markerKey = pathArr[pathArr.Length - 1];
            this.Markers[markerKey] = marker;
        }

        /// <summary>
        /// Drops the marker keyed by the last path segment; Remove does nothing if that key is
        /// absent.
        /// </summary>
        private void OnValueDeleted_(string path, bool bIsLastValue)
        {
            string deviceTeachPath = k_teachMarkersPath + Device.DeviceIdString + "/";
            if (!path.Contains(deviceTeachPath))
            {
                sr_logger.Error("Failed to delete marker, path does not match device: " + deviceTeachPath + " " + Device.DeviceIdString);
                return;
            }

            string[] pathArr = path.Split('/');
            string markerKey = pathArr[pathArr.Length - 1];

            this.Markers.Remove(markerKey);
        }

        /// <summary>
        /// Applies the same failure handling as OnViewOpened_ to the result of each commit.
        /// </summary>
        private void OnCommitDone_(ViewRequestResult result)
        {
            // If error, enable Modal Message Box
            Error error = result.Error;
            if (ErrorUtil.IsFailure(error))
            {
                sr_logger.Error("Failed to commit change: " + error);
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.OK, DialogManager.Icon.Stop);
                if (m_viewFailHandler != null)
                {
                    m_viewFailHandler(error);
                }
            }
        }

        #endregion

        #region Properties

        public DirectoryView DirectoryView { get { return m_view; } }

        /// <summary>
        /// Returns a live view over the dictionary's values, so it reflects later changes made by
        /// the change and delete handlers.
        /// </summary>
        public IEnumerable<TeachMarker> MarkerList { get { return Markers.Values; } }

        private Dictionary<string, TeachMarker> Markers { get; set; }

        // DeviceGid
        public DeviceGid Device { get; private set; }

        #endregion

        #region Member Variables

        private static Logger sr_logger = new Logger("GuiClr.App.TeachMarkerDeviceView");

        private DirectoryView m_view;
        private IDictionary<uint, IotaExtended> m_iotas;

        private ViewFailHandler m_viewFailHandler;
        #endregion

        /// <summary>
        /// Root folder for teach markers; each device gets a subfolder named by its DeviceIdString,
        /// holding one key per marker GID.
        /// </summary>
        private const string k_teachMarkersPath = "/Setup/Storage/Teach/Markers/";
    }
}
