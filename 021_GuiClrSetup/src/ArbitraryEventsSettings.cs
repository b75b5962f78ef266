using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.WpfBase;
using GuiClr.WpfBase.Enums;
using GuiClr.Res;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml;

namespace GuiClr.Setup
{
  /// <summary>
  /// Setup page for third-party (ONVIF) event subscriptions on one device. Reads the available and
  /// subscribed event lists as XML from the directory, and on commit writes the subscribed list
  /// back as a single XML string.
  /// </summary>
  public class ArbitraryEventsSettings : DirectorySetupPage
  {
    public ArbitraryEventsSettings()
      : base(false)
    {
      // Default dialog service; the overload taking an IDialogService replaces it after this
      // constructor runs.
      m_dialogService = new DialogService();

      SetupButtons = SetupButtonType.Default | SetupButtonType.Apply;

      AddSubscriptionCommand = new Command(AddNewSubscription);
      // The command parameter comes from the view's item binding, so anything other than a
      // SubscribedEventInfo is only logged and ignored.
      RemoveSubscriptionCommand = new Command(null, (arg) =>
      {
        if (arg is ArbitraryEvents.SubscribedEventInfo)
        {
          RemoveSubscription((ArbitraryEvents.SubscribedEventInfo)arg);
        }
        else
        {
          ms_logger.Debug("Unexpected parameter for RemoveSubscriptionCommand: {} ({})", arg?.GetType(), arg);
        }
      });

    }

    public ArbitraryEventsSettings(IDialogService dialogService)
      : this()
    {
      m_dialogService = dialogService;
    }

    public RangeObservableCollection<ArbitraryEvents.SubscribedEventInfo> SubscribedEventInfoList { get; set; } = new RangeObservableCollection<ArbitraryEvents.SubscribedEventInfo>();
    public ObservableCollection<ArbitraryEvents.AvailableEventInfo> AvailableEventInfoList { get; } = new ObservableCollection<ArbitraryEvents.AvailableEventInfo>();
    public ObservableCollection<KeyValuePair<string, string>> HeadList { get; set; } = new ObservableCollection<KeyValuePair<string, string>>();
    /// <summary>
    /// True only when UpdateMultihead_ found more than one camera head for the device.
    /// </summary>
    public bool IsMultihead { get { return HeadList.Count > 1; } }
    public Command AddSubscriptionCommand { get; }
    public Command RemoveSubscriptionCommand { get; }

    public static ISetupPageInfo Info
    {
      get
      {
        return new SetupPageInfo<ArbitraryEventsSettings>(
               Localization.GetString("ArbitraryEventsSettingsSetupText"),
               ResourceLoader.GetSvgSource("SvgIconsSetupThirdPartyEvents"),
               Localization.GetString("SetupCategoryDeviceGeneral"),
               OnSetupAvailabilityChanged_) { IsNewFeature = true };
      }
    }

    /// <summary>
    /// The page is offered only for ONVIF device gids that have setup info, are not from the
    /// excluded manufacturer and are not multi-head.
    /// </summary>
    protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
    {
      if (info.gid == null || info.gid.Type != GidType.Device)
      {
        return false;
      }

      // validities
      DeviceGid gid = info.gid as DeviceGid;
      IRootInfo root = GuiManager.Instance.SystemCatalog.GetRoot(gid);
      if (root == null || root.SetupInfo == null)
      {
        return false;
      }
      if (root.DeviceMfg == DeviceMfg.Natus)
      {
        return false;
      }
      if (root.ApiType != DeviceApiType.Onvif)
      {
        return false;
      }
      // Multi-head devices are rejected here even though the page itself keeps head-selection
      // support.
      if (gid.IsMultiHead(GuiManager.Instance.SystemCatalog))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// The entrypoint to all settings.  The user already selected a device...
    /// Create a 'fake' BaseObjectSetupPage and execute the 'OnSelectObject_' method directly.
    /// </summary>
    [ExcludeFromCodeCoverage]
    protected override void OnSelectObject_()
    {
      DeviceGid deviceId = SelectedObject as DeviceGid;

      if (deviceId == null)
      {
        CloseView_();
        return;
      }
      // The head list must be filled before the subscribed-events handler runs, because parsing
      // and head defaulting both read HeadList.
      UpdateMultihead_(deviceId);

      // Cache base path since we use it a lot
      string basePath = $"Setup/Devices/{deviceId.RootString}";

      StringDirectoryDependencyProperty availableProperty = new StringDirectoryDependencyProperty();
      availableProperty.ValAttribute.ValueChanged += OnEventsAvailableChanged;
      AttachToDirectory_($"{basePath}/General/ArbitraryEventsAvailable", "ArbitraryEventsAvailable", availableProperty);

      // Kept in a field because OnCommit_ writes the serialized subscriptions back through this
      // property.
      m_eventsSubscribedProperty = new StringDirectoryDependencyProperty();
      m_eventsSubscribedProperty.ValAttribute.ValueChanged += OnEventsSubscribedChanged;
      AttachToDirectory_($"{basePath}/General/ArbitraryEventsSubscribed", "ArbitraryEventsSubscribed", m_eventsSubscribedProperty);

      OpenView_();
    }

    /// <summary>
    /// An empty string leaves the current list unchanged. Malformed XML is logged and also leaves
    /// the list unchanged.
    /// </summary>
    public void OnEventsAvailableChanged(string eventsAvailable)
    {
      ms_logger.Debug("OnEventsAvailableChanged: " + eventsAvailable);
      if (string.IsNullOrEmpty(eventsAvailable))
      {
        return;
      }

      XmlDocument doc = new XmlDocument();
      try
      {
        doc.LoadXml(eventsAvailable);
      }
      catch (XmlException e)
      {
        ms_logger.Error($"Unable to load available events into XML: {e.Message}");
        return;
      }

      AvailableEventInfoList.Clear();
      foreach (var info in ArbitraryEventsParser.AvailableEventsParse(doc))
      {
        AvailableEventInfoList.Add(info);
      }

      RaisePropertyChanged_(() => AvailableEventInfoList);
    }

    /// <summary>
    /// Subscriptions are resolved against AvailableEventInfoList and HeadList, so they are only
    /// matched correctly if the available events arrived first.
    /// </summary>
    public void OnEventsSubscribedChanged(string eventsSubscribed)
    {
      ms_logger.Debug("OnEventsSubscribedChanged: " + eventsSubscribed);
      if (string.IsNullOrEmpty(eventsSubscribed))
      {
        return;
      }

      XmlDocument doc = new XmlDocument();
      try
      {
        doc.LoadXml(eventsSubscribed);
      }
      catch (XmlException e)
      {
        ms_logger.Error($"Unable to load subscribed events into XML: {e.Message}");
        return;
      }

      var subscriptions = ArbitraryEventsParser.SubscribedEventsParse(doc, AvailableEventInfoList, HeadList);

      // On multi-head devices, a subscription with no head gets the first head. Otherwise the page
      // would always look modified against the saved data.
      if (IsMultihead)
      {
        foreach (var subscription in subscriptions)
        {
          subscription.IsMultihead = true;

          // clar31473: Existing subscriptions in rule events need to have
          // a selected head assigned if they are not empty to prevent always
          // having the dirty bit set

          // Safety check in case we have bad data in camera
          if (HeadList.Count < 1)
          {
            continue;
          }

          // The key and value will both be empty if the event type is "Device"
          // Check the key and the value because head can be the empty _string_
          if (string.IsNullOrEmpty(subscription.SelectedHead.Key) && string.IsNullOrEmpty(subscription.SelectedHead.Value))
          {
            subscription.SelectedHead = HeadList.First();

          }
        }
      }

      // Replaced in one range add rather than item by item.
      SubscribedEventInfoList.Clear();
      SubscribedEventInfoList.AddRange(subscriptions);
    }

    [ExcludeFromCodeCoverage]
    protected override bool OnCommit_(bool bIgnoreNonErrorResults)
    {
      // Duplicate subscriptions are dropped before serializing, so the saved XML holds each entry
      // only once.
      var subscriptions = ArbitraryEventsParser.CollectSubscribedXML(SubscribedEventInfoList.Distinct());
      string value = subscriptions.XmlData;

      ms_logger.Debug("Subscribed Xml: " + value);

      // The XML string replaces the whole directory value. Removed subscriptions are dropped by
      // writing the full list, not by deleting entries.
      m_eventsSubscribedProperty.ValAttribute.SetCurrentValue(value, true);

      return base.OnCommit_(bIgnoreNonErrorResults);
    }

    /// <summary>
    /// Base class uses 'SetCurrentValue' on all dependency properties and doesn't
    /// take into account directories that maintain a single value (hence the
    /// reason for the getter intervention).  We want to enforce that any property changes
    /// are also saved to cameras.
    /// </summary>
    [ExcludeFromCodeCoverage]
    protected override void OnApplyToDevices_()
    {
      bool bIgnoreNonErrorResults = false;
      // Commit first so the subscribed XML is already set on the property when the base class
      // pushes values to the devices.
      OnCommit_(bIgnoreNonErrorResults);

      // Must be called AFTER commit to ensure audit log trail tag is set to configuration
      base.OnApplyToDevices_();
    }


    /// <summary>
    /// Add a new subscription using the first available event as a default.
    /// </summary>
    private void AddNewSubscription()
    {
      if (TryCreateDefaultSubscription(out ArbitraryEvents.SubscribedEventInfo subscription))
      {
        SubscribedEventInfoList.Add(subscription);
        GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ThirdPartyEventSubscriptionADD, DataTrackingCategories.Setup);
      }
      else
      {
        ms_logger.Warning("No available events for subscription found. Please check camera advertises event subscription.");
        m_dialogService.ShowModalMessageBox(Localization.GetString("ArbitraryEventsNoAvailableEventsMessage"),
                                            Localization.GetString("ArbitraryEventsNoAvailableEventsTitle"),
                                            DialogManager.Buttons.Ok, DialogManager.Icon.Information);
      }
    }

    /// <summary>
    /// Remove the specified subscription.
    /// </summary>
    /// <param name="subscription">SubscribedEventInfo to remove</param>
    private void RemoveSubscription(ArbitraryEvents.SubscribedEventInfo subscription)
    {
      // A missing item is only logged, but the removal is still recorded for tracking.
      if (!SubscribedEventInfoList.Remove(subscription))
      {
        ms_logger.Debug("Failed to remove subscription for {}", subscription.AvailableEvent.Name);
      }
      GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.ThirdPartyEventSubscriptionREMOVE, DataTrackingCategories.Setup);
    }

    /// <summary>
    /// Try to create a default subscription using the first available event.
    /// </summary>
    /// <param name="eventInfo">Default event subscription</param>
    /// <returns>True if there is an available event, false otherwise</returns>
    private bool TryCreateDefaultSubscription(out ArbitraryEvents.SubscribedEventInfo eventInfo)
    {
      // A default can be made only when at least one available event has an enabled topic. An
      // empty available list also returns false.
      if (AvailableEventInfoList.All(ei => !ei.IsEnabledTopic))
      {
        eventInfo = null;
        return false;
      }

      try
      {
        //  Source Filter = false, Data Filter = false, Motion = false
        var eventValues = AvailableEventInfoList.Where(ei => ei.IsEnabledTopic);
        eventInfo = new ArbitraryEvents.SubscribedEventInfo {
          SourceFilter = false,
          DataFilter = false,
          IsMotion = false,

          AvailableEvent = eventValues.First(),
          IsMultihead = IsMultihead
        };

        // Only populate if multihead to prevent unnecessary change raisings
        if (IsMultihead)
        {
          eventInfo.SelectedHead = HeadList.First();
        }

        return true;
      }
      catch (InvalidOperationException e)
      {
        ms_logger.Warning($"The source sequence is empty: {e.Message}");
      }

      eventInfo = null;
      return false;
    }

    /// <summary>
    /// Update the HeadList based on the provided device.
    /// </summary>
    private void UpdateMultihead_(DeviceGid deviceId)
    {
      // Cleared first, so a device that is not a multi-head root ends with an empty list and
      // IsMultihead is false.
      HeadList.Clear();
      if(deviceId == null)
      {
        return;
      }

      IRootInfo root = GuiManager.Instance.SystemCatalog.GetRoot(deviceId);
      if(root == null || root.SetupInfo == null)
      {
        return;
      }
      var entities = GuiManager.Instance.SystemCatalog.GetEntities(root.Id)
        .Where(e => e.EntityType == EntityInfoType.Camera);

      // Device multiheads will always have more than one camera
      if (deviceId.IsRoot && entities.Count() > 1)
      {
        // Find all cameras
        foreach (var item in entities)
        {
          if (item is IEntityInfoCamera camera)
          {
            // Key is name used for display
            // Value is id string used for subscriptions/identification
            // Entity ID string can never be null
            HeadList.Add(new KeyValuePair<string, string>(camera.Name, camera.Id.EntityString));
          }
        }

        // Multihead only available if multiple cameras found
        if (HeadList.Count > 1)
        {
          // Order cameras by name so user knows what they're selecting
          HeadList = new ObservableCollection<KeyValuePair<string, string>>(HeadList.OrderBy(i => i.Key));
        }
      }
    }

    private StringDirectoryDependencyProperty m_eventsSubscribedProperty;
    private readonly IDialogService m_dialogService;
  }
}
