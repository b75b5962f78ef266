/*
 * Three view models live here. DevicePropertiesForm reads a device's entity and root records from
 * the system catalog once, in its constructor, and exposes them as read-only values plus an icon
 * chosen by device kind. ExportUsingDiscBurn lists disc recorders through a disc-burn manager and
 * keeps one selected. Every three seconds it re-polls the recorders and the media in the selected
 * drive, raising change notifications as it goes; Closed stops that polling. IdleTimeout keeps a
 * sorted observable map of per-cluster idle countdowns and asks to be closed once the last cluster
 * is removed.
 */
using GuiClr.App;
using GuiClr.Containers;
using GuiClr.Controls;
using GuiClr.Res;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace GuiClr.Forms
{
    public class DevicePropertiesForm : ProxyBase
    {
        /// <summary>
        /// These icons are loaded once and shared by every instance; m_image only ever points at
        /// one of them.
        /// </summary>
        static readonly ImageSource k_imageCamera = ResourceLoader.GetImageSource("CameraLarge");
        static readonly ImageSource k_imageSpeaker = ResourceLoader.GetImageSource("SpeakerLarge");
        static readonly ImageSource k_imageIoBoard = ResourceLoader.GetImageSource("IoBoardLarge");
        static readonly ImageSource k_imageEncoder = ResourceLoader.GetImageSource("EncoderLarge");
        static readonly ImageSource k_imageDome = ResourceLoader.GetImageSource("DomeLarge");
        static readonly ImageSource k_imagePresenceDetector = ResourceLoader.GetImageSource("PresenceDetectorLarge");

        private readonly string m_serialNo;
        private readonly string m_resolution;

        private readonly string m_camName;
        private readonly string m_macAddress;
        private readonly string m_firmwareVersion;
        private readonly string m_location;
        private readonly string m_manufModelname;
        private readonly ImageSource m_image;

        /// <summary>
        /// If either catalog lookup returns null, the constructor returns early, so every property
        /// stays null.
        /// </summary>
        public DevicePropertiesForm(DeviceGid deviceId)
        {
            IEntityInfo deviceInfo = GuiManager.AppInstance.SystemCatalog.GetEntity(deviceId);
            IRootInfo rootInfo = GuiManager.AppInstance.SystemCatalog.GetRoot(deviceId);

            if (deviceInfo == null || rootInfo == null)
                return;

            m_macAddress = rootInfo.PhysicalAddress;
            m_serialNo = rootInfo.SerialNumber;
            m_firmwareVersion = rootInfo.Version;
            m_camName = deviceInfo.Name;
            // A manufacturer "A" and model "B" give "A B"; string.Join treats a null part as
            // empty, leaving a stray space.
            m_manufModelname = string.Join(" ", rootInfo.Manufacturer, rootInfo.Model);
            m_location = deviceInfo.Location;

            // Only camera entities get a resolution; every other entity type leaves it null.
            if (deviceInfo is EntityInfoCamera)
            {
                var ei = deviceInfo as EntityInfoCamera;
                // A zero height is treated as unknown, so no "640x0"-style text appears; a 1920 by
                // 1080 default gives "1920x1080".
                if (ei.DefaultHeight != 0)
                    m_resolution = $"{ei.DefaultWidth}x{ei.DefaultHeight}";
                else
                    m_resolution = null;
            }

            // Camera roots and any ptz entity share the camera icon logic. A root type matched by
            // none of the branches below leaves Image null.
            if (rootInfo.RootType == RootType.Camera || deviceInfo.EntityType == EntityInfoType.ptz)
            {
                PtzCaps ptzCaps;
                // A PTZ entity shows the dome icon when it can pan or tilt a full circle; other
                // cameras fall back to the root's form factor.
                if (deviceInfo is EntityInfoPtz infoPtz)
                {
                    ptzCaps = infoPtz.Capabilities;
                    if (ptzCaps.HasFlag(PtzCaps.Pan360) || ptzCaps.HasFlag(PtzCaps.Tilt360))
                        m_image = k_imageDome;  // PTZ can move continuously
                    else
                        m_image = k_imageCamera;
                }
                else
                {
                    if (rootInfo.FormFactor == FormFactor.Dome)
                        m_image = k_imageDome;
                    else
                        m_image = k_imageCamera;
                }
            }
            else if (rootInfo.RootType == RootType.IoBoard)
            {
                m_image = k_imageIoBoard;
            }
            else if (rootInfo.RootType == RootType.Encoder)
            {
                m_image = k_imageEncoder;
            }
            else if (rootInfo.RootType == RootType.Speaker)
            {
                m_image = k_imageSpeaker;
            }
            else if (rootInfo.RootType == RootType.PresenceDetector)
            {
                m_image = k_imagePresenceDetector;
            }
        }

        public string Resolution => m_resolution;
        public string FirmwareVersion => m_firmwareVersion;
        public string MacAddress => m_macAddress;
        public string SerialNo => m_serialNo;
        public ImageSource Image => m_image;

        public string ManufModelName => m_manufModelname;

        public string CamName => m_camName;

        public string Location => m_location;
    }

    public class ExportUsingDiscBurn : ProxyBase, IClosable
    {
        IDiscRecorder m_selectedRecorder;
        string m_selectedFileName;

        readonly System.Windows.Threading.DispatcherTimer m_timer;
        readonly IDiscBurnManager m_discBurnerManager;

        /// <summary>
        /// If enumeration fails, the error is logged and the list is empty, so HasAnyRecorders is
        /// false. The first recorder is preselected through the setter, which already runs one
        /// refresh of the list and disc info.
        /// </summary>
        public ExportUsingDiscBurn(IDiscBurnManager discBurnerManager)
        {
            m_discBurnerManager = discBurnerManager;
            try
            {
                this.Recorders = m_discBurnerManager.GetAvailableRecorders();
            }
            catch (Exception e)
            {
                DiscBurnManager.LocalLogger.Warning($"Internal COM Incident: {e}");
                this.Recorders = new List<IDiscRecorder>(0);
            }
            if (this.Recorders.Any())
            {
                this.SelectedRecorder = this.Recorders.First();
            }
            // The timer is tied to the creating thread's dispatcher, so UpdateDevices_ runs on
            // that thread. Built with a callback, the timer starts at once and keeps firing until
            // Closed stops it.
            m_timer = new System.Windows.Threading.DispatcherTimer(TimeSpan.FromSeconds(3), System.Windows.Threading.DispatcherPriority.Normal,
                                 (o, args) => this.UpdateDevices_(), System.Windows.Threading.Dispatcher.CurrentDispatcher);
        }

        public string SelectedFileName
        {
            get { return m_selectedFileName; }
            set { base.SetValue_(ref m_selectedFileName, value, () => this.SelectedFileName); }
        }

        public IList<IDiscRecorder> Recorders { get; private set; }

        public IDiscRecorder SelectedRecorder
        {
            get { return m_selectedRecorder; }
            set
            {
                // Reselecting the same recorder does nothing. A different recorder refreshes the
                // list and disc info before the change is announced.
                if (Equals(value, m_selectedRecorder))
                    return;

                m_selectedRecorder = value;
                this.UpdateDevices_();
                base.RaisePropertyChanged_("SelectedRecorder");
            }
        }

        public MediaInfo DiscInfo { get; private set; }

        public string FileExt { get; set; }

        /// <summary>
        /// The check short-circuits, so DiscInfo is read only once a recorder is selected. The
        /// media must have more than 10485760 bytes (10 MiB) free and be writable.
        /// </summary>
        public bool IsValidRecorderSelected => ((m_selectedRecorder != null) && (DiscInfo.DiscFreeSize > 10485760L) && (DiscInfo.IsWritable));

        public bool HasAnyRecorders => Recorders.Any();

        /// <summary>
        /// Each poll re-enumerates the recorders and replaces the list only when it differs. It
        /// drops a selection that has vanished, picks the first recorder if none is selected, then
        /// reloads capacity and media for the selection.
        /// </summary>
        private void UpdateDevices_()
        {
            try
            {
                // Starting from an empty array means a failed enumeration reads as "no recorders".
                // That clears a non-empty list and, with it, the selection.
                IList<IDiscRecorder> recList = new IDiscRecorder[0];
                try
                {
                    recList = m_discBurnerManager.GetAvailableRecorders();
                }
                catch (System.Runtime.InteropServices.COMException) { /* Happens if you open the drive to remove the stick and insert CD */ }

                // SequenceEqual compares the items in order, so a mere reordering also counts as a
                // change.
                if (!this.Recorders.SequenceEqual(recList))
                {
                    this.Recorders = recList;
                    if (!this.Recorders.Contains(m_selectedRecorder))
                    {
                        m_selectedRecorder = null;
                    }
                    RaisePropertyChanged_("Recorders", "HasAnyRecorders");
                }

                if (m_selectedRecorder == null && this.Recorders.Any())
                {
                    // Selecting through the setter raises its notification and runs one nested
                    // refresh. That nested refresh then finds a selection and loads its disc info.
                    this.SelectedRecorder = this.Recorders.First();
                }

                if (m_selectedRecorder != null)
                {
                    DiscInfo = m_discBurnerManager.GetCapacityAndMedia(m_selectedRecorder.ComObj);
                    RaisePropertyChanged_("DiscInfo");
                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // If thrown when opening drive (by hand) to remove thumbdrive and put CD in.
                DiscBurnManager.LocalLogger.Warning($"Internal COM Incident: {e}");
            }
            catch (Exception) { /* Eat */ }
            finally
            {
                // These notifications go out even after an exception, so bound controls
                // re-evaluate against whatever state remains.
                RaisePropertyChanged_("IsValidRecorderSelected", "HasAnyRecorders");
            }
        }

        public event BoolHandler RequestClose;

        public void Closed()
        {
            m_timer.Stop();
        }
    }

    public class IdleTimeout : IClosable
    {
        private ObservableMap<ClusterGid, IdleTimeoutItem> m_idleTimeoutItems;

        public IdleTimeout()
        {
            m_idleTimeoutItems = new ObservableMap<ClusterGid, IdleTimeoutItem>();

            // Items sort by time remaining, longest first, with ties broken by name. For example,
            // 5 minutes comes before 2 minutes, and two items at 3 minutes appear in name order.
            m_idleTimeoutItems.Comparison = (i1, i2) =>
            {
                if (i1.TimeRemaining == i2.TimeRemaining)
                    // return alphabetical comparison
                    return i1.Name.CompareTo(i2.Name);

                if (i1.TimeRemaining > i2.TimeRemaining)
                    return -1;

                return 1;   // i2.TimeRemaining is > than i1.TimeRemaining
            };
        }

        public void SetClusterTimeout(ClusterGid clusterId, TimeSpan timeRemaining)
        {
            IdleTimeoutItem clusterItem;
            // An existing item is updated in place and a new one is created on first sight; either
            // way it is written back below.
            if (!m_idleTimeoutItems.TryGetValue(clusterId, out clusterItem))
            {
                clusterItem = new IdleTimeoutItem(clusterId);
            }
            clusterItem.TimeRemaining = timeRemaining;

            // Setting the value in the list causes a refresh
            m_idleTimeoutItems[clusterId] = clusterItem;
        }

        /// <summary>
        /// The count is checked after every removal. Removing the last cluster raises RequestClose
        /// through Closed, closing the window.
        /// </summary>
        public void RemoveCluster(ClusterGid clusterId)
        {
            m_idleTimeoutItems.Remove(clusterId);
            if (m_idleTimeoutItems.Count == 0)
            {
                // close window if all items gone.
                Closed();
            }
        }

        public event BoolHandler RequestClose;

        /// <summary>
        /// Here Closed is what raises RequestClose with true, and only when there is a subscriber.
        /// </summary>
        public void Closed()
        {
            if (RequestClose != null)
                RequestClose(true);
        }

        public ObservableMap<ClusterGid, IdleTimeoutItem> IdleTimeoutItems => m_idleTimeoutItems;
    }
}
