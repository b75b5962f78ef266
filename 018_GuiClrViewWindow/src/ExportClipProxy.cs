/*
 * Wraps an export clip with a position number, its export task and a selected device, raising
 * property-change notifications for a view model, and describes an export format's file extension,
 * file-dialog filter and display name. When the device collection changes, the clip subscribes to
 * the server of the last device through the GuiManager singleton's catalog. A disconnect of a
 * watched server snapshots the devices, and a reconnect puts them back if the collection was
 * emptied in between. Dispose detaches those catalog subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using EagleClr;
using EagleCs;
using GuiClr.App;
using ExportType = GuiClr.App.Enums.ExportType;

namespace GuiClr.ViewWindow
{
  /// <summary>
  /// This class is used to add information (a number) to the clip for the view model.
  /// </summary>
  public class ExportClipProxy : Clip
  {
    /// <summary>
    /// Servers whose ServerInfoChanged event this clip has joined; the set keeps each server to one
    /// entry and tells Dispose which handlers to detach.
    /// </summary>
    private readonly HashSet<ServerGid> m_serverGidWatchList = new HashSet<ServerGid>();
    /// <summary>
    /// Snapshot of Devices taken when a watched server disconnects; it is emptied once restored,
    /// when discarded on reconnect, and by Dispose.
    /// </summary>
    private readonly HashSet<DeviceGid> m_devicesCache = new HashSet<DeviceGid>();
    private readonly ExportTask m_task;
    private DeviceGid m_selectedDevice = null;
    private int m_number = 0;

    /// <summary>
    /// Chains to the device-list constructor with an empty list, so the clip starts with no devices
    /// and a null selected device.
    /// </summary>
    public ExportClipProxy(int number, ExportTask task)
      : this(number, new List<DeviceGid>(), task)
    {
    }

    /// <summary>
    /// Supplies a placeholder range of one second starting at the current time.
    /// </summary>
    public ExportClipProxy(int number, IEnumerable<DeviceGid> devices, ExportTask task)
      : this(number, devices, new TimeRange(DateTime.Now, DateTime.Now.AddSeconds(1)), task)
    {
    }

    public ExportClipProxy(int number, IEnumerable<DeviceGid> devices, TimeRange time, ExportTask task)
      : base(devices, time)
    {
      m_task = task;
      m_number = number;

      // The first device becomes the selection; an empty sequence gives null, and a null sequence
      // leaves the selection at its initial null.
      if (devices != null)
        this.SelectedDevice = devices.FirstOrDefault();    
    }

    public int Number
    {
      get { return m_number; }
      // SetValue_ gets a lambda naming the property so the change notification is raised for
      // Number.
      set { SetValue_(ref m_number, value, () => Number); }
    }

    public ExportTask Task
    {
      get { return m_task; }
    }

    public bool HasDevices
    {
      // False both when the base Devices collection is null and when it is empty.
      get { return Devices != null && Devices.Count > 0; }
    }

    public DeviceGid SelectedDevice
    {
      get { return m_selectedDevice; }
      set { SetValue_(ref m_selectedDevice, value, () => SelectedDevice); }
    }

    /// <summary>
    /// Handles any special cleanup needed to remove any event handlers or any
    /// other connections that should not exist when this object is destroyed.
    /// </summary>
    public override void Dispose()
    {
      // Each watched server's handler is detached from the singleton catalog, whose event would
      // otherwise keep a reference to the disposed clip and keep calling it.
      foreach (var serverGid in m_serverGidWatchList)
        GuiManager.Instance.SystemCatalog.ServerInfoChanged[serverGid] -= OnServerInfoChanged_;

      m_serverGidWatchList.Clear();
      m_devicesCache.Clear();
      base.Dispose();
    }

    protected override void OnDevicesCollectionChanged_(object sender, NotifyCollectionChangedEventArgs e)
    {
      // False means the last device or its server gid is null; the selection and notifications are
      // then skipped for this change. An empty collection returns true, so SelectedDevice becomes
      // null below.
      if (!SubscribeToDeviceServerChanges_())
      {
        return;
      }

      // The last device in the collection becomes the selection.
      SelectedDevice = Devices.LastOrDefault();
      RaisePropertyChanged_(() => HasDevices);
      RaisePropertyChanged_(() => Devices);
    }

    private bool SubscribeToDeviceServerChanges_()
    {
      // Only the server of the last device is considered on each call; an empty collection leaves
      // the watch list unchanged and still counts as success.
      if (Devices.Any())
      {
        var gid = Devices.LastOrDefault();
        if (gid == null)
          return false;

        var sgid = gid.ToServerGid;
        if (sgid == null)
          return false;

        if (!m_serverGidWatchList.Contains(sgid))
        {
          // Removing before adding keeps the handler from being attached twice if it is already on
          // the catalog event without being in the watch list.
          GuiManager.Instance.SystemCatalog.ServerInfoChanged[sgid] -= OnServerInfoChanged_;
          GuiManager.Instance.SystemCatalog.ServerInfoChanged[sgid] += OnServerInfoChanged_;
          m_serverGidWatchList.Add(sgid);
        }
      }
      return true;
    }

    private void OnServerInfoChanged_(IServerInfo serverinfo)
    {
      if (serverinfo == null)
        return;

      // A disconnect snapshots the current devices so they can be put back if the collection is
      // cleared while the server is away.
      if (!serverinfo.IsConnected)
        CacheDevices_();

      // A reconnect restores the snapshot into the collection when it is still needed.
      if (serverinfo.IsConnected)
        LoadDevicesCache_();
    }

    private void CacheDevices_()
    {
      // Clear followed by UnionWith replaces any earlier snapshot; duplicate device gids collapse
      // into one entry.
      m_devicesCache.Clear();
      m_devicesCache.UnionWith(Devices);
    }

    private void LoadDevicesCache_()
    {
      // No snapshot means nothing to restore, e.g. a connect event with no disconnect before it.
      if (!m_devicesCache.Any())
        return;

      // If the collection still holds devices the snapshot is not merged in but discarded, so a
      // later connect cannot restore stale devices.
      if (m_devices.Any())
      {
        m_devicesCache.Clear();
        return;
      }

      // Devices are added one at a time in HashSet enumeration order, which need not match their
      // earlier order in the collection.
      foreach (var gid in m_devicesCache)
        m_devices.Add(gid);

      m_devicesCache.Clear();
    }
  }

  /// <summary>
  /// This class provides a container to capture export option parameters.
  /// </summary>
  public class ExportFormatProxy
  {
    private ExportType m_type;
    private ExportOptions m_options;

    public ExportFormatProxy(ExportType type, ExportOptions options)
    {
      m_type = type;
      m_options = options;
    }

    public ExportType Type
    {
      get { return m_type; }
    }

    public ExportOptions Options
    {
      get { return m_options; }
      set { m_options = value; }
    }

    public string Extension
    {
      get
      {
        // Some types share an extension: AVI and AVI2 give ".avi", H264 and Mosaic give ".264";
        // types without a case, such as Print, give an empty string.
        switch (m_type)
        {
          case ExportType.AVE:
            return ".ave";
          case ExportType.AVI:
          case ExportType.AVI2:
            return ".avi";
          case ExportType.PNG:
            return ".png";
          case ExportType.JPEG:
            return ".jpg";
          case ExportType.BMP:
            return ".dng";
          case ExportType.TIFF:
            return ".tif";
          case ExportType.PDF:
            return ".pdf";
          case ExportType.WAV:
            return ".wav";
          case ExportType.PGM:
            return ".pgm";
          case ExportType.H264:
          case ExportType.Mosaic:
            return ".264";
          case ExportType.MP4:
            return ".mp4";
          // Analytics gives ".csv" here, matching the CSV files its Filter lists.
          case ExportType.Analytics:
            return ".csv";
          default:
            return String.Empty;
        }
      }
    }

    public string Filter
    {
      get
      {
        // Each result is a file-dialog filter of description|pattern pairs; H.264, MP4 and CSV use
        // fixed English text, the rest come from localized resources, and types without a case,
        // such as BMP and Print, get an empty string.
        switch (m_type)
        {
          case ExportType.AVE:
            return (string) Localization.GetString("FileFilterAVE");
          case ExportType.AVI:
          case ExportType.AVI2:
            return (string) Localization.GetString("FileFilterAVI");
          case ExportType.PNG:
            return (string) Localization.GetString("FileFilterPNG");
          case ExportType.JPEG:
            return (string) Localization.GetString("FileFilterJPEG");
          case ExportType.TIFF:
            return (string) Localization.GetString("FileFilterTIFF");
          case ExportType.PDF:
            return (string) Localization.GetString("FileFilterPDF");
          case ExportType.WAV:
            return (string) Localization.GetString("FileFilterWAV");
          case ExportType.PGM:
            return (string) Localization.GetString("FileFilterPGM");
          case ExportType.H264:
          case ExportType.Mosaic:
            return @"H.264 files (*.264)|*.264|All files (*.*)|*.*";
          case ExportType.MP4:
            return @"MP4 files (*.mp4)|*.mp4|All files (*.*)|*.*";
          case ExportType.Analytics:
            return @"CSV files (*.csv)|*.csv|All files (*.*)|*.*";
          default:
            return String.Empty;
        }
      }
    }

    public override string ToString()
    {
      // Display name of the format; Print has a name here though Extension and Filter give it
      // nothing, and types missing from this switch show as an empty string.
      switch (Type)
      {
        case ExportType.AVE:
          return (string) Localization.GetString("ExportTypeAVE");
        case ExportType.AVI:
          return (string) Localization.GetString("ExportTypeAVI");
        case ExportType.AVI2:
          return (string) Localization.GetString("ExportTypeAvi2");
        case ExportType.PNG:
          return (string) Localization.GetString("ExportTypePNGMulti");
        case ExportType.JPEG:
          return (string) Localization.GetString("ExportTypeJPEGMulti");
        case ExportType.TIFF:
          return (string) Localization.GetString("ExportTypeTIFFMulti");
        case ExportType.Print:
          return (string) Localization.GetString("ExportTypePrint");
        case ExportType.PDF:
          return (string) Localization.GetString("ExportTypePDF");
        case ExportType.WAV:
          return (string) Localization.GetString("ExportTypeWAV");
        case ExportType.PGM:
          return (string) Localization.GetString("ExportTypePGM");
        case ExportType.H264:
          return "H.264 Annex B video";
        case ExportType.Mosaic:
          return "Mosaic video";
        case ExportType.MP4:
          return "MP4 video";
        case ExportType.Analytics:
          return "Analytics metadata";
        default:
          return String.Empty;
      }
    }
  }
}
