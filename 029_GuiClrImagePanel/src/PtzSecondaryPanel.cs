/*
 * Backs a PTZ control panel as a bindable view model. Setting the Device dependency property finds
 * a PTZ entity under that device's root in the system catalog, stores it in m_ptzInfo and
 * subscribes to catalog changes for it. Each refresh rebuilds the preset, pattern, tour and
 * auxiliary lists and recomputes the enabled and available flags from the entity's capabilities,
 * its lock owner and the user's privileges, raising PropertyChanged so bound controls follow.
 * Command methods send PTZ commands for m_ptzInfo through the device command manager, and a
 * selection of -1 means nothing is selected. The constructor subscribes to GuiManager singleton
 * events that Dispose removes, and the root info and zoom speed are static, so all instances share
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using Gui = GuiClr.App;
using Localization = EagleClr.Localization;

namespace GuiClr.ImagePanel
{
   /// <summary>
   /// It derives from Freezable so it can be declared and bound in XAML as a dependency object, and
   /// implements INotifyPropertyChanged because most of its state is plain fields exposed through
   /// notifying properties rather than dependency properties.
   /// </summary>
   public class PtzSecondaryPanel : Freezable, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
   {
      public PtzSecondaryPanel()
      {
         // Both subscriptions go to process-wide singletons, so an instance stays referenced and
         // keeps receiving events until Dispose runs.
         GuiManager.Instance.DeviceCmdManager.PtzTourActiveChanged += OnPtzTourActiveChanged_;
         // The lambda is kept in a field so Dispose can remove the same delegate instance; the
         // error argument is ignored and every permission load triggers a full refresh.
         m_onPermissionLoaded = (Error, _) => { UpdatePtzInfo_(); };
         GuiManager.Instance.PermissionsManager.UserPermissionsLoaded += m_onPermissionLoaded;
      }

      public void Dispose()
      {
         // Removes the handlers in the same form they were added. The entity-change handler is
         // keyed by the currently bound PTZ id, so only that one subscription is removed.
         GuiManager.Instance.DeviceCmdManager.PtzTourActiveChanged -= OnPtzTourActiveChanged_;
         if (m_ptzInfo != null)
         {
            GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] -= OnEntityInfoChanged_;
         }
         GuiManager.Instance.PermissionsManager.UserPermissionsLoaded -= m_onPermissionLoaded;
      }

      public DeviceGid Device
      {
         get { return (DeviceGid)GetValue(DeviceProperty); }
         set { this.SetValue(DeviceProperty, value); }
      }
      /// <summary>
      /// Static callback registered in DeviceProperty's metadata. A null new value does nothing, so
      /// the previously bound entity and its subscription stay in place.
      /// </summary>
      static void OnDevicePropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args)
      {
         var panel = obj as PtzSecondaryPanel;
         if (panel == null)
            return;

         if (args.NewValue != null)
         {
            var gid = (DeviceGid)args.NewValue;
            // The static flag is read at the moment the device changes, so flipping it later does
            // not rebind panels that already have a device.
            if (ShouldUseConnectedFailoverDevice)
               UpdateEntityInfoUsingFailoverDevice_(panel, gid);
            else
               UpdateEntityInfoUsingImagePanelDevice_(panel, gid);
         }
      }

      /// <summary>
      /// Binds the first PTZ entity of the root device whose controlling camera is this device,
      /// or whose capabilities are exactly Auxiliary. The break keeps it to one entity. Root info
      /// and zoom speed are refreshed even when no entity matches.
      /// </summary>
      static void UpdateEntityInfoUsingImagePanelDevice_(PtzSecondaryPanel panel, Gui.DeviceGid device)
      {
         // Only entities of type Ptz under the device's root are considered; the filter is lazy
         // and runs when the loop enumerates it.
         var cameraEntities = GuiManager.Instance.SystemCatalog
            .GetEntities(device.ToRootDeviceGid)
            .Where(item => item.EntityType == EntityInfoType.Ptz);

         foreach (var cameraEntity in cameraEntities)
         {
            // The cast relies on every entity with type Ptz being an EntityInfoPtz.
            var entity = cameraEntity as EntityInfoPtz;
            if (entity.ControllingCameraId == device || entity.Capabilities == PtzCaps.Auxiliary)
            {
               // Passing true makes UpdateEntityInfo_ move the catalog subscription to this
               // entity's id.
               panel.UpdateEntityInfo_(entity, true);
               break;
            }
         }
         m_rootInfo = (device == null) ? null : GuiManager.Instance.SystemCatalog.GetRoot(device.ToRootDeviceGid);
         // ?? binds tighter than ?:, so this reads as (manufacturer starts with "Galrarel", or
         // false when there is no root) ? 1.0 : 0.5. These fields are static, so the last device
         // set on any panel decides the zoom speed for all panels.
         m_zoomSpeed = m_rootInfo?.Manufacturer.StartsWith("Galrarel") ?? false ? mk_zoomSpeedGalrarel : mk_zoomSpeedNonGalrarel;

      }

      /// <summary>
      /// Failover path. Binds the first PTZ entity under the root without matching the
      /// controlling camera. A null device resets the root and falls back to the 0.5 zoom speed.
      /// </summary>
      static void UpdateEntityInfoUsingFailoverDevice_(PtzSecondaryPanel panel, Gui.DeviceGid device)
      {
         if (device != null)
         {
            // Unlike the image-panel path, any PTZ entity under the root qualifies, whatever
            // camera it controls.
            var cameraEntities = GuiManager.Instance.SystemCatalog.GetEntities(device.ToRootDeviceGid).Where(item => item.EntityType == EntityInfoType.Ptz);
            // Any() is checked first because First() throws on an empty sequence; with no PTZ
            // entity the current binding is kept.
            if (cameraEntities.Any())
               panel.UpdateEntityInfo_(cameraEntities.First(), true);

            m_rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(device.ToRootDeviceGid);
            // The same precedence applies as in the image-panel path: ?? resolves before ?:, and a
            // missing root gives the 0.5 speed.
            m_zoomSpeed = m_rootInfo?.Manufacturer.StartsWith("Galrarel") ?? false ? mk_zoomSpeedGalrarel : mk_zoomSpeedNonGalrarel;
         }
         else
         {
            m_rootInfo = null;
            m_zoomSpeed = mk_zoomSpeedNonGalrarel;
         }
      }

      /// <summary>
      /// The event fires for tours on any device, so it is ignored unless no entity is bound or the
      /// universal gid matches the bound PTZ.
      /// </summary>
      void OnPtzTourActiveChanged_(DeviceGid universalDeviceGid, short logicalId, bool bIsActive)
      {
         if (m_ptzInfo == null)
            return;

         if (m_ptzInfo.Id.ToUniversalDeviceGid != universalDeviceGid)
            return;

         IsExecutingTour = bIsActive;
         if (bIsActive)
         {
            // Going through the SelectedTour setter also updates CanUseTour and CanModifyTour for
            // the reported tour. For example, logicalId 3 gives CanUseTour true, and
            // m_executingTourId then copies 3 from m_selectedTour.
            SelectedTour = logicalId;
            m_executingTourId = m_selectedTour;
         }
         else
            m_executingTourId = -1;
      }

      /// <summary>
      /// Catalog change callback. It passes false so the refresh re-reads the entity without
      /// touching subscriptions, since it is already subscribed to this id.
      /// </summary>
      void OnEntityInfoChanged_(IEntityInfo entityInfo) { UpdateEntityInfo_(entityInfo, false); }
      /// <summary>
      /// Only PTZ entities are taken (the image panel finds the PTZ part by the same type); null
      /// and other entity types leave the current binding unchanged. The old subscription is
      /// dropped only when the id actually changes.
      /// </summary>
      void UpdateEntityInfo_(Gui.IEntityInfo entityInfo, bool bUpdateCallbacks)
      {
         if (entityInfo == null)
            return;

         if (entityInfo.EntityType == EntityInfoType.Ptz)
         {
            if (bUpdateCallbacks && m_ptzInfo != null && m_ptzInfo.Id != entityInfo.Id)
               GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] -= OnEntityInfoChanged_;

            m_ptzInfo = entityInfo as EntityInfoPtz;
            UpdatePtzInfo_();

            // Subscribes to changes of the newly bound id, so later catalog updates come back
            // through OnEntityInfoChanged_.
            if (bUpdateCallbacks)
               GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_ptzInfo.Id] += OnEntityInfoChanged_;
         }
      }

      void UpdatePtzInfo_()
      {
         // Each list is rebuilt from scratch and starts with a localized header item whose index
         // is -1. Selecting the header therefore gives the same -1 the command methods treat as no
         // selection.
         m_presetList = new List<PtzNamedIndexItem>();
         m_presetList.Add(new PtzNamedIndexItem(Localization.GetString("PTZPresetsLabel"), -1));

         m_patternList = new List<PtzNamedIndexItem>();
         m_patternList.Add(new PtzNamedIndexItem(Localization.GetString("PTZPatternsLabel"), -1));

         m_tourList = new List<PtzNamedIndexItem>();
         m_tourList.Add(new PtzNamedIndexItem(Localization.GetString("PTZToursLabel"), -1));

         m_auxList = new List<PtzNamedIndexItem>();
         m_auxList.Add(new PtzNamedIndexItem(Localization.GetString("PTZAuxLabel"), -1));

         if (m_ptzInfo != null)
         {
            // Lock and tour state are refreshed from the entity and the command manager, because
            // they may have changed since the last refresh.
            Locked = m_ptzInfo.IsLocked;
            IsExecutingTour = GuiManager.Instance.DeviceCmdManager.IsTourActive(m_ptzInfo.Id.ToUniversalDeviceGid);

            // The upper bound is capped at mk_maxNumPresets - 1, which is 249, so indices always
            // fit the byte cast in ExecutePreset. For example, PresetMin 1 and PresetMax 300 give
            // items 1 through 249.
            var max = Math.Min(mk_maxNumPresets - 1, m_ptzInfo.PresetMax);
            for (int i = m_ptzInfo.PresetMin; i <= max; i++)
            {
               string presetName = String.Empty;
               PtzNamedPreset presetInfo;
               if (m_ptzInfo.Presets.Any() && m_ptzInfo.Presets.TryGetValue(i, out presetInfo))
               {
                  // A preset present in the dictionary with an empty name gets a fixed
                  // placeholder, while a missing preset keeps the empty name. Index 3 therefore
                  // shows "3. Untitled Preset" or "3. ".
                  presetName = !String.IsNullOrEmpty(presetInfo.Name) ? presetInfo.Name : "Untitled Preset";
               }

               var presetFullName = string.Format("{0}. {1}", i, presetName);
               m_presetList.Add(new PtzNamedIndexItem(presetFullName, i));
            }

            // Patterns have no cap. Each index from PatternMin to PatternMax is listed, and a
            // missing pattern shows only its number, such as "2. ".
            for (var i = m_ptzInfo.PatternMin; i <= m_ptzInfo.PatternMax; i++)
            {
               var patternName = "";
               if (m_ptzInfo.Patterns.Count > 0)
               {
                  PtzNamedPattern tempPattern = null;
                  if (m_ptzInfo.Patterns.TryGetValue(i, out tempPattern))
                  {
                     patternName = tempPattern.Name;
                  }
               }
               var myPatternName = i.ToString() + ". " + patternName;
               m_patternList.Add(new PtzNamedIndexItem(myPatternName, i));
            }

            // The tour range comes from the entity's TourConstraints rather than separate min and
            // max fields; names follow the same "index. name" form.
            for (var i = m_ptzInfo.TourConstraints.MinIndex; i <= m_ptzInfo.TourConstraints.MaxIndex; i++)
            {
               var tourName = "";
               if (m_ptzInfo.Tours.Count > 0)
               {
                  PtzPresetTour tempTour = null;
                  if (m_ptzInfo.Tours.TryGetValue(i, out tempTour))
                  {
                     tourName = tempTour.Name;
                  }
               }
               var myTourName = i.ToString() + ". " + tourName;
               m_tourList.Add(new PtzNamedIndexItem(myTourName, i));
            }

            // Auxiliary items are listed only when the capability flag is set, and they are
            // labelled with the bare index. Otherwise the list holds only the header.
            if (m_ptzInfo.Capabilities.HasFlag(PtzCaps.Auxiliary))
            {
               for (var i = m_ptzInfo.AuxMin; i <= m_ptzInfo.AuxMax; i++)
               {
                  m_auxList.Add(new PtzNamedIndexItem(i.ToString(), i));
               }
            }
         }
         // UpdatePanel_ runs before the list notifications so that enabled and available flags are
         // current when bound controls reload their items.
         UpdatePanel_();
         PropertyChanged_("Patterns");
         PropertyChanged_("Presets");
         PropertyChanged_("Tours");
         PropertyChanged_("Auxiliaries");

         // Selections are re-announced after the lists are replaced, so bound selectors look up
         // their selected index in the new items.
         PropertyChanged_("SelectedPreset");
         PropertyChanged_("SelectedPattern");
         PropertyChanged_("SelectedTour");
         PropertyChanged_("SelectedAux");
      }

      void UpdatePanel_()
      {
         // With no bound entity, only IsPanelEnabled is cleared. The other flags keep their
         // previous values and the list getters return empty lists.
         if (m_ptzInfo == null)
         {
            IsPanelEnabled = false;
            return;
         }

         IsPanelEnabled = true;

         // The user's login session in the PTZ's cluster is compared with the session holding the
         // lock to decide whether the lock is ours.
         var mySessionGid = GuiManager.Instance.LoginManager.GetLoginSession(m_ptzInfo.Id.ToClusterGid);

         var lockGid = m_ptzInfo.ControllingLockGid;
         bool bIsLockedByMe = false;

         if (lockGid != null && mySessionGid != null)
         {
            // Both sides must be non-null for a match, so an unknown session never counts as
            // holding the lock.
            bIsLockedByMe = lockGid == mySessionGid;
         }

         // Cleared on every refresh and set again only in the branch where the lock we held is now
         // held by another session.
         LockOverridden = false;

         if (!m_ptzInfo.IsLocked || bIsLockedByMe)
         {
            // If not locked or locked by us, display the normal state
            LockedStateToolTip = Localization.GetString("PTZUnlockToolTip");

            m_bLockedByOther = false;
            // Remembers that this user held the lock, so a later refresh that finds another
            // session holding it can show the overridden message once.
            m_bLockedByUser = m_ptzInfo.IsLocked;

            // Lock control requires the PTZ control privilege on the root device. Motion controls
            // then follow the capability flags, and the list sections are all enabled.
            LockEnabled = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.PtzControlAllowed, m_ptzInfo.Id.ToRootDeviceGid);

            HomeEnabled = m_ptzInfo.Capabilities.HasFlag(PtzCaps.PtzHoming);
            MenuEnabled = m_ptzInfo.Capabilities.HasFlag(PtzCaps.PtzMenu);
            ZoomEnabled = m_ptzInfo.Capabilities.HasFlag(PtzCaps.ContinuousOptical);
            IrisEnabled = m_ptzInfo.Capabilities.HasFlag(PtzCaps.ContinuousIris);
            FocusEnabled = m_ptzInfo.Capabilities.HasFlag(PtzCaps.ContinuousFocus);

            PresetsEnabled = true;
            NamedPresetsEnabled = true;
            PatternsEnabled = true;
            ToursEnabled = true;
            AuxEnabled = true;
         }
         else
         {
            // The lock is held by another session. This is recorded so LockPressed sends an
            // override instead of a lock toggle.
            m_bLockedByOther = true;
            var lockingSessionUserName = "";
            var myUserMgmtPrivilege = false;
            // The locking session's user name fills the tooltip and message formats; if the
            // session is not found, the name stays empty and override is not granted.
            var lockingSession = GuiManager.Instance.SystemCatalog.GetLoginSession(lockGid);

            if (lockingSession != null)
            {
               lockingSessionUserName = lockingSession.UserName;

               //If we are currently being overwritten, then go straight to allow override if we can
               if (m_bLockedByUser)
               {
                  //set the override message
                  LockOverridden = true;
                  // The % operator formats the localized string with the user name.
                  OverridingMessage = Localization.GetString("PTZOverriddenLockMessage") % lockingSessionUserName;
                  //set flag to false so we stop trying to set it, but only if we are now being overridden...we don't want to stop
                  //from trying to be updated if these is a race condition and we haven't yet been notified that we are being overridden
                  m_bLockedByUser = false;
               }

               // All() over the cluster's servers is true when every server reports
               // SupportDirectory, and also when the cluster has no servers.
               var bIsServerVersionPreCP9 = GuiManager.Instance.SystemCatalog.GetServers(m_ptzInfo.Id.ToClusterGid).All(type => type.Caps[ServerCap.SupportDirectory]);

               if (lockingSession.UserId != null && bIsServerVersionPreCP9) //only do this if the server is CP9 or later
               {
                  var myUser = GuiManager.Instance.SystemCatalog.GetLoginSession(mySessionGid);

                  var unrankedRank = RankHierarchyManager.GetUnrankedRank();
                  var unranked = GuiManager.Instance.PermissionsManager.IsUnranked(m_ptzInfo.Id.ToClusterGid, myUser.UserId);

                  // An unranked user needs the IncludeUnrankedUserMgmt privilege; any other user
                  // needs edit rights over the locking user in this cluster.
                  if (unranked)
                  {
                     myUserMgmtPrivilege = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.IncludeUnrankedUserMgmt);
                  }
                  else
                  {
                     myUserMgmtPrivilege = GuiManager.Instance.PermissionsManager.IsObjectEditable(m_ptzInfo.Id.ToClusterGid, lockingSession.UserId);
                  }
               }
            }

            // Override requires both the PTZ control privilege and the user-management right
            // computed above; otherwise the lock button stays disabled.
            LockEnabled = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.PtzControlAllowed, m_ptzInfo.Id.ToRootDeviceGid) && myUserMgmtPrivilege;

            // The tooltip tells whether the lock can be overridden, and both forms name the
            // locking user.
            if (!LockEnabled)
            {
               LockedStateToolTip = Localization.GetString("PTZLockedByOtherToolTip") % lockingSessionUserName;
            }
            else
            {
               LockedStateToolTip = Localization.GetString("PTZOverrideLockToolTip") % lockingSessionUserName;
            }

            // While another session holds the lock, every motion control and list section is
            // disabled, whatever the capabilities.
            HomeEnabled = false;
            MenuEnabled = false;
            ZoomEnabled = false;
            IrisEnabled = false;
            FocusEnabled = false;
            PresetsEnabled = false;
            NamedPresetsEnabled = false;
            PatternsEnabled = false;
            ToursEnabled = false;
            AuxEnabled = false;
         }

         // Availability flags follow the capabilities in both lock branches and decide which
         // sections exist, while the Enabled flags decide whether they respond.
         PresetsAvailable = m_ptzInfo.Capabilities.HasFlag(PtzCaps.PresetQuickPosition);
         NamedPresetsAvailable = m_ptzInfo.Capabilities.HasFlag(PtzCaps.PresetNamedPosition);
         PatternsAvailable = m_ptzInfo.Capabilities.HasFlag(PtzCaps.Pattern);
         ToursAvailable = m_ptzInfo.Capabilities.HasFlag(PtzCaps.Tours);
         AuxAvailable = m_ptzInfo.Capabilities.HasFlag(PtzCaps.Auxiliary);

         // This also gates CanModifyPattern, whose setter reads the field behind this property.
         PatternsRecordAvailable = m_ptzInfo.Capabilities.HasFlag(PtzCaps.PatternRecording);
      }

      public System.Collections.Generic.IEnumerable<PtzNamedIndexItem> Patterns
      {
         get
         {
            // Returns a new empty list instead of the stored one when no entity is bound, so stale
            // items from an earlier entity are not shown.
            if (m_ptzInfo == null)
               return new List<PtzNamedIndexItem>();
            return m_patternList;
         }
      }

      public System.Collections.Generic.IEnumerable<PtzNamedIndexItem> Presets
      {
         get
         {
            if (m_ptzInfo == null)
               return new List<PtzNamedIndexItem>();
            return m_presetList;
         }
      }

      public System.Collections.Generic.IEnumerable<PtzNamedIndexItem> Tours
      {
         get
         {
            if (m_ptzInfo == null)
               return new List<PtzNamedIndexItem>();
            return m_tourList;
         }
      }

      public System.Collections.Generic.IEnumerable<PtzNamedIndexItem> Auxiliaries
      {
         get
         {
            if (m_ptzInfo == null)
               return new List<PtzNamedIndexItem>();
            return m_auxList;
         }
      }

      /// <summary>
      /// Selection properties are set by binding. They do not raise PropertyChanged for themselves;
      /// UpdatePtzInfo_ raises those notifications.
      /// </summary>
      public int SelectedPreset
      {
         get { return m_selectedPreset; }
         set
         {
            if (m_selectedPreset != value)
            {
               m_selectedPreset = value;

               // The -1 header gives CanUsePreset false, and modifying also needs
               // IsAllowedModifyPTZSettings_. For example, index 5 with the audit privilege
               // missing gives use true and modify false.
               CanUsePreset = m_selectedPreset >= 0;
               CanModifyPreset = CanUsePreset && IsAllowedModifyPTZSettings_();
            }
         }
      }

      public int SelectedPattern
      {
         get { return m_selectedPattern; }
         set
         {
            if (m_selectedPattern != value)
            {
               m_selectedPattern = value;
               // Pattern running and modifying need only a selection, but the CanModifyPattern
               // setter further forces false when recording is unavailable.
               if (m_selectedPattern < 0)
               {
                  CanRunPattern = false;
                  CanModifyPattern = false;
               }

               else
               {
                  CanRunPattern = true;
                  CanModifyPattern = true;
               }
            }
         }
      }
      public int SelectedTour
      {
         get { return m_selectedTour; }
         set
         {
            if (m_selectedTour != value)
            {
               m_selectedTour = value;

               // The same rule as presets: any index of 0 or more can run, and modifying also
               // needs the settings privilege check.
               CanUseTour = m_selectedTour >= 0;
               CanModifyTour = CanUseTour && IsAllowedModifyPTZSettings_();
            }
         }
      }

      public int SelectedAux
      {
         get { return m_selectedAux; }
         set
         {
            if (m_selectedAux != value)
            {
               m_selectedAux = value;
               // Any non-negative index enables the auxiliary actions; no privilege check is made.
               if (m_selectedAux < 0)
               {
                  CanModifyAux = false;
               }

               else
               {
                  CanModifyAux = true;
               }
            }
         }
      }

      /// <summary>
      /// This and the other command methods dereference m_ptzInfo, so they need a bound entity;
      /// IsPanelEnabled being true is the bound signal for the view.
      /// </summary>
      public void GoHome() { GuiManager.Instance.DeviceCmdManager.PTZGoToHome(m_ptzInfo.Id); }

      public void LockPressed()
      {
         // When another session holds the lock, pressing requests an override; otherwise it
         // requests the opposite of the current Locked state.
         if (m_bLockedByOther)
            GuiManager.Instance.DeviceCmdManager.OverrideControlLock(m_ptzInfo.Id);
         else
            GuiManager.Instance.DeviceCmdManager.ModifyControlLock(m_ptzInfo.Id, !Locked);
      }

      public void ToggleMenu() { GuiManager.Instance.DeviceCmdManager.PTZMenu(m_ptzInfo.Id); }
      /// <summary>
      /// Pan and tilt are zero and zoom is signed: +m_zoomSpeed zooms in, -m_zoomSpeed zooms out
      /// (e.g. -1.0 for Galrarel). Each Pressed needs its Released, or the continuous move or
      /// adjustment keeps running.
      /// </summary>
      public void ZoomInPressed() { GuiManager.Instance.DeviceCmdManager.ContinuousPtz(m_ptzInfo.Id, 0, 0, m_zoomSpeed, false, false, true); }
      public void ZoomInReleased() { GuiManager.Instance.DeviceCmdManager.StopContinuousPtz(m_ptzInfo.Id); }
      public void ZoomOutPressed() { GuiManager.Instance.DeviceCmdManager.ContinuousPtz(m_ptzInfo.Id, 0, 0, -m_zoomSpeed, false, false, true); }
      public void ZoomOutReleased() { GuiManager.Instance.DeviceCmdManager.StopContinuousPtz(m_ptzInfo.Id); }
      /// <summary>
      /// Iris and focus use their own start and stop commands, so each Pressed must still be paired
      /// with its Released to stop the adjustment.
      /// </summary>
      public void IrisOpenPressed() { GuiManager.Instance.DeviceCmdManager.StartContinuousIris(m_ptzInfo.Id, true); }
      public void IrisOpenReleased() { GuiManager.Instance.DeviceCmdManager.StopContinuousIris(m_ptzInfo.Id); }
      public void IrisClosePressed() { GuiManager.Instance.DeviceCmdManager.StartContinuousIris(m_ptzInfo.Id, false); }
      public void IrisCloseReleased() { GuiManager.Instance.DeviceCmdManager.StopContinuousIris(m_ptzInfo.Id); }
      public void FocusNearPressed() { GuiManager.Instance.DeviceCmdManager.StartContinuousFocus(m_ptzInfo.Id, true); }
      public void FocusNearReleased() { GuiManager.Instance.DeviceCmdManager.StopContinuousFocus(m_ptzInfo.Id); }
      public void FocusFarPressed() { GuiManager.Instance.DeviceCmdManager.StartContinuousFocus(m_ptzInfo.Id, false); }
      public void FocusFarReleased() { GuiManager.Instance.DeviceCmdManager.StopContinuousFocus(m_ptzInfo.Id); }

      public void ExecutePreset()
      {
         if (m_selectedPreset == -1)
            return;

         // The selection is narrowed to a byte for the command; the preset list never offers
         // indices above 249.
         GuiManager.Instance.DeviceCmdManager.GotoPTZPreset(m_ptzInfo.Id, (byte)m_selectedPreset);
      }
      public void ExecutePattern()
      {
         if (m_selectedPattern == -1)
            return;

         // Pattern and tour indices are narrowed to byte as well; their lists are not capped, so
         // indices above 255 would wrap.
         GuiManager.Instance.DeviceCmdManager.RunPTZPattern(m_ptzInfo.Id, (byte)m_selectedPattern);
      }
      public void ExecuteTour()
      {
         if (m_selectedTour == -1)
            return;

         GuiManager.Instance.DeviceCmdManager.RunPtzTour(m_ptzInfo.Id, (byte)m_selectedTour);
      }

      /// <summary>
      /// The selection only gates the call. The stop is sent for the tour reported running, which
      /// may differ from the one selected, or for the selected tour when none is reported.
      /// </summary>
      public void StopTour()
      {
         if (m_selectedTour == -1)
            return;
         // The stop command is narrowed to a byte in the same way.
         GuiManager.Instance.DeviceCmdManager.StopPtzTour(m_ptzInfo.Id, (byte)(m_executingTourId != -1 ? m_executingTourId : m_selectedTour));
      }

      public void ExecuteAux()
      {
         if (m_selectedAux == -1)
            return;
         // Starts the selected auxiliary output; StopAux sends the matching stop for the index
         // selected at that time.
         GuiManager.Instance.DeviceCmdManager.StartPTZAux(m_ptzInfo.Id, (byte)m_selectedAux);
      }

      public void EditPreset()
      {
         if (m_selectedPreset == -1)
            return;

         string presetName = "";
         PtzNamedPreset info = null;
         // The current name, if any, prefills the dialog; a preset not in the dictionary opens
         // with an empty name.
         if (m_ptzInfo.Presets.TryGetValue(m_selectedPreset, out info))
         {
            presetName = info.Name;
         }

         var form = new PtzPresetNameForm(m_ptzInfo.Id, presetName, m_selectedPreset, false);
         // The home option is shown only when the device reports preset home support.
         form.ShowHomeOption = m_ptzInfo.Capabilities.HasFlag(PtzCaps.PresetHomeSupport);
         // With named presets the modal name form does the save; otherwise the preset is stored
         // directly with an empty name and no dialog.
         if (NamedPresetsAvailable)
            DialogManager.ShowModal(form);
         else
         {
            var namedPreset = new PtzNamedPreset();
            namedPreset.LogicalId = m_selectedPreset;
            namedPreset.Name = "";
            // The callback receives the result code and reports failures through
            // OnSetPTZPresetResult_.
            GuiManager.Instance.DeviceCmdManager.SetPTZPreset(m_ptzInfo.Id, namedPreset, false, error => OnSetPTZPresetResult_((Error)error));
         }
      }

      /// <summary>
      /// Returns true when the connected server lacks the PtzModifyAuditLog capability; otherwise
      /// it returns the PtzSettingsModifyAllowed privilege for the root device.
      /// </summary>
      bool IsAllowedModifyPTZSettings_()
      {
         // Get the server capabilities of the server that we are connected to
         // if the server doesn't support  PTZ audit log, then just return allowed rather than trying to get the PTZ audit log privilege
         var guiManager = GuiManager.Instance;
         if (!guiManager.SystemCatalog.GetServer(m_ptzInfo.Id.ToServerGid).Caps[ServerCap.PtzModifyAuditLog])
            return true;

         return guiManager.PermissionsManager.IsAllowed(Privilege.PtzSettingsModifyAllowed, m_ptzInfo.Id.ToRootDeviceGid); // Check if we have the PTZ audit log privilege
      }

      void OnSetPTZPresetResult_(Error error)
      {
         // SERVER_CMD_BAD_PRESET returns without a dialog, Error.NONE also shows nothing, and
         // every other code shows one generic error box.
         if (error == Error.SERVER_CMD_BAD_PRESET)
            return;

         if (error != Error.NONE)
            DialogManager.ShowModalMessageBox(
               Localization.GetString("PTZSetPresetNameErrorGeneral"),
               Localization.GetString("MainWindowTitle"),
               DialogManager.Buttons.Ok, DialogManager.Icon.Error);
      }
      public void EditTour()
      {
         if (m_selectedTour == -1) return;

         PtzPresetTour tour = null;
         // A missing tour leaves tour null, so the form opens blank for a new tour at the selected
         // index.
         m_ptzInfo.Tours.TryGetValue(m_selectedTour, out tour);

         var form = new PtzTourForm(m_ptzInfo);
         if (tour != null)
         {
            form.Tour = tour;
            // The default checkbox is ticked only when the entity's default tour is the selected
            // one.
            form.DefaultTour = m_ptzInfo.DefaultTourLogicalId == m_selectedTour;
            form.IdleStartTime = m_ptzInfo.DefaultTourTimeout;
         }
         if (form.ShowDialog() == true)
         {
            // The submitted values are saved so that, if the server rejects them,
            // OnPtzTourModifyResult_ can reopen the form prefilled.
            m_previouslyCreatedTour = new PtzTourSaveInfo();
            m_previouslyCreatedTour.Tour = form.Tour;
            m_previouslyCreatedTour.IsDefault = form.DefaultTour;
            m_previouslyCreatedTour.IdleTime = form.IdleStartTime;

            m_previouslyCreatedTour.Tour.LogicalId = m_selectedTour;

            var newTour = form.Tour;
            // The logical id is forced to the selected index, so the tour is saved at the slot it
            // was opened for.
            newTour.LogicalId = m_selectedTour;
            // The tour name is captured in the lambda for the error message shown by the result
            // handler.
            GuiManager.Instance.DeviceCmdManager.ModifyPtzTour(m_ptzInfo.Id, newTour, form.DefaultTour, form.IdleStartTime, error => OnPtzTourModifyResult_((Error)error, newTour.Name));
         }
      }

      /// <summary>
      /// On any error, shows the message and reopens the form with the saved values. Accepting it
      /// resubmits with this same handler, so the cycle repeats until the save succeeds or the user
      /// cancels.
      /// </summary>
      void OnPtzTourModifyResult_(Error error, string ptzTourName)
      {
         if (error != Error.NONE && m_previouslyCreatedTour != null)
         {
            DialogManager.ShowModalMessageBox(Localization.GetString("PTZTourNameTooLongError") % ptzTourName,
            Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);

            var form = new PtzTourForm(m_ptzInfo);
            form.Tour = m_previouslyCreatedTour.Tour;
            form.DefaultTour = m_previouslyCreatedTour.IsDefault;
            form.IdleStartTime = m_previouslyCreatedTour.IdleTime;
            if (form.ShowDialog() == true)
            {
               m_previouslyCreatedTour = new PtzTourSaveInfo();
               m_previouslyCreatedTour.Tour = form.Tour;
               m_previouslyCreatedTour.IsDefault = form.DefaultTour;
               m_previouslyCreatedTour.IdleTime = form.IdleStartTime;

               // The retry uses m_selectedTour as it is now, which is the current selection when
               // the error arrives.
               m_previouslyCreatedTour.Tour.LogicalId = m_selectedTour;

               var newTour = form.Tour;
               newTour.LogicalId = m_selectedTour;
               GuiManager.Instance.DeviceCmdManager.ModifyPtzTour(m_ptzInfo.Id, newTour, form.DefaultTour, form.IdleStartTime, err => OnPtzTourModifyResult_((Error)err, newTour.Name));
            }
         }
      }
      public void StopAux()
      {
         if (m_selectedAux == -1)
            return;

         GuiManager.Instance.DeviceCmdManager.StopPTZAux(m_ptzInfo.Id, (byte)m_selectedAux);
      }

      public void RecordPattern()
      {
         // Recording starts only when it is not already running. The recorded id is kept apart
         // from the selection so the stop targets the pattern being recorded.
         if (m_selectedPattern == -1) return;

         if (!IsRecordingPattern)
         {
            m_executingPatternId = m_selectedPattern;

            GuiManager.Instance.DeviceCmdManager.StartRecordPTZPattern(m_ptzInfo.Id, (byte)m_executingPatternId);
            IsRecordingPattern = true;
         }

      }
      public void StopRecordingPattern()
      {
         // -1 means nothing is recording. The saved id, not the current selection, goes into the
         // stop command.
         if (m_executingPatternId == -1) return;

         if (IsRecordingPattern)
         {
            GuiManager.Instance.DeviceCmdManager.StopRecordPTZPattern(m_ptzInfo.Id, (byte)m_executingPatternId);
            m_executingPatternId = -1;
            IsRecordingPattern = false;
         }
      }

      /// <summary>
      /// Notifies only when the value changes, unlike the flag properties below, which notify on
      /// every set.
      /// </summary>
      public bool IsExecutingTour
      {
         get { return m_bIsExecutingTour; }
         private set
         {
            if (m_bIsExecutingTour != value)
            {
               m_bIsExecutingTour = value;
               PropertyChanged_("IsExecutingTour");
            }
         }
      }

      public bool IsRecordingPattern
      {
         get { return m_bIsRecordingPattern; }
         private set
         {
            if (m_bIsRecordingPattern != value)
            {
               m_bIsRecordingPattern = value;
               PropertyChanged_("IsRecordingPattern");
            }
         }
      }
      public bool IsPanelEnabled
      {
         get { return m_bIsPanelEnabled; }
         private set
         {
            m_bIsPanelEnabled = value;
            PropertyChanged_("IsPanelEnabled");
         }
      }

      public bool HomeEnabled
      {
         get { return m_bHomeEnabled; }
         private set
         {
            m_bHomeEnabled = value;
            PropertyChanged_("HomeEnabled");
         }
      }
      public bool LockEnabled
      {
         get { return m_bLockEnabled; }
         private set
         {
            m_bLockEnabled = value;
            PropertyChanged_("LockEnabled");
         }
      }
      public bool MenuEnabled
      {
         get { return m_bMenuEnabled; }
         private set
         {
            m_bMenuEnabled = value;
            PropertyChanged_("MenuEnabled");
         }
      }
      public bool ZoomEnabled
      {
         get { return m_bZoomEnabled; }
         private set
         {
            m_bZoomEnabled = value;
            PropertyChanged_("ZoomEnabled");
         }
      }
      public bool IrisEnabled
      {
         get { return m_bIrisEnabled; }
         private set
         {
            m_bIrisEnabled = value;
            PropertyChanged_("IrisEnabled");
         }
      }
      public bool FocusEnabled
      {
         get { return m_bFocusEnabled; }
         private set
         {
            m_bFocusEnabled = value;
            PropertyChanged_("FocusEnabled");
         }
      }
      public bool Locked
      {
         get { return m_bLocked; }
         private set
         {
            m_bLocked = value;
            PropertyChanged_("Locked");
         }
      }

      public bool PresetsEnabled
      {
         get { return m_bPresetsEnabled; }
         private set
         {
            m_bPresetsEnabled = value;
            PropertyChanged_("PresetsEnabled");
         }
      }

      public bool NamedPresetsEnabled
      {
         get { return m_bNamedPresetsEnabled; }
         private set
         {
            m_bNamedPresetsEnabled = value;
            PropertyChanged_("NamedPresetsEnabled");
         }
      }

      public bool PatternsEnabled
      {
         get { return m_bPatternsEnabled; }
         private set
         {
            m_bPatternsEnabled = value;
            PropertyChanged_("PatternsEnabled");
         }
      }

      public bool ToursEnabled
      {
         get { return m_bToursEnabled; }
         private set
         {
            m_bToursEnabled = value;
            PropertyChanged_("ToursEnabled");
         }
      }

      public bool AuxEnabled
      {
         get { return m_bAuxEnabled; }
         private set
         {
            m_bAuxEnabled = value;
            PropertyChanged_("AuxEnabled");
         }
      }

      public bool PresetsAvailable
      {
         get { return m_bPresetsAvailable; }
         private set
         {
            m_bPresetsAvailable = value;
            PropertyChanged_("PresetsAvailable");
         }
      }

      public bool NamedPresetsAvailable
      {
         get { return m_bNamedPresetsAvailable; }
         private set
         {
            m_bNamedPresetsAvailable = value;
            PropertyChanged_("NamedPresetsAvailable");
         }
      }

      public bool PatternsAvailable
      {
         get { return m_bPatternsAvailable; }
         private set
         {
            m_bPatternsAvailable = value;
            PropertyChanged_("PatternsAvailable");
         }
      }

      public bool ToursAvailable
      {
         get { return m_bToursAvailable; }
         private set
         {
            m_bToursAvailable = value;
            PropertyChanged_("ToursAvailable");
         }
      }

      public bool AuxAvailable
      {
         get { return m_bAuxAvailable; }
         private set
         {
            m_bAuxAvailable = value;
            PropertyChanged_("AuxAvailable");
         }
      }

      public bool PatternsRecordAvailable
      {
         get { return m_bPatternsRecordAvailable; }
         private set
         {
            m_bPatternsRecordAvailable = value;
            PropertyChanged_("PatternsRecordAvailable");
         }
      }

      public string LockedStateToolTip
      {
         get { return m_lockedStateToolTip; }
         private set
         {
            m_lockedStateToolTip = value;
            PropertyChanged_("LockedStateToolTip");
         }
      }

      public bool LockOverridden
      {
         get { return m_bLockOverridden; }
         private set
         {
            m_bLockOverridden = value;
            PropertyChanged_("LockOverridden");
         }
      }

      public string OverridingMessage
      {
         get { return m_overridingMessage; }
         private set
         {
            m_overridingMessage = value;
            PropertyChanged_("OverridingMessage");
         }
      }


      public bool CanUsePreset
      {
         get { return m_bCanUsePreset; }
         private set
         {
            m_bCanUsePreset = value;
            PropertyChanged_("CanUsePreset");
         }
      }

      public bool CanModifyPreset
      {
         get { return m_bCanModifyPreset; }
         private set
         {
            m_bCanModifyPreset = value;
            PropertyChanged_("CanModifyPreset");
         }
      }

      public bool CanRunPattern
      {
         get { return m_bCanRunPattern; }
         private set
         {
            m_bCanRunPattern = value;
            PropertyChanged_("CanRunPattern");
         }
      }

      public bool CanModifyPattern
      {
         get { return m_bCanModifyPattern; }
         private set
         {
            // The record capability overrides the requested value: when recording is unavailable,
            // setting true still stores and publishes false.
            var val = value;
            if (!m_bPatternsRecordAvailable)
            {
               val = false;
            }
            m_bCanModifyPattern = val;
            PropertyChanged_("CanModifyPattern");
         }
      }

      public bool CanUseTour
      {
         get { return m_bCanUseTour; }
         private set
         {
            m_bCanUseTour = value;
            PropertyChanged_("CanUseTour");
         }
      }

      public bool CanModifyTour
      {
         get { return m_bCanModifyTour; }
         private set
         {
            m_bCanModifyTour = value;
            PropertyChanged_("CanModifyTour");
         }
      }

      public bool CanModifyAux
      {
         get { return m_bCanModifyAux; }
         private set
         {
            m_bCanModifyAux = value;
            PropertyChanged_("CanModifyAux");
         }
      }

      /// <summary>
      /// Holds the last submitted tour form values so a rejected save can reopen the form with
      /// them.
      /// </summary>
      class PtzTourSaveInfo
      {
         public bool IsDefault { get; set; }
         public DateTime IdleTime { get; set; }
         public PtzPresetTour Tour { get; set; }
      }

      /// <summary>
      /// Static, so one setting decides which lookup path every panel uses when its Device changes.
      /// </summary>
      public static bool ShouldUseConnectedFailoverDevice { get; set; }
      GuiClr.App.EntityInfoPtz m_ptzInfo;
      int m_selectedTour = -1;
      int m_selectedPattern = -1;
      int m_selectedPreset = -1;
      int m_selectedAux = -1;
      PtzTourSaveInfo m_previouslyCreatedTour;
      /// <summary>
      /// Set from tour activity events; -1 when no tour on the bound PTZ is reported running.
      /// </summary>
      int m_executingTourId = -1;
      /// <summary>
      /// The pattern being recorded, or -1; set by RecordPattern and cleared by
      /// StopRecordingPattern.
      /// </summary>
      int m_executingPatternId = -1;
      bool m_bIsRecordingPattern;
      bool m_bIsExecutingTour;
      bool m_bLockedByOther;
      /// <summary>
      /// Set while this user holds the lock, so that a takeover by another session can be detected
      /// on the next refresh.
      /// </summary>
      bool m_bLockedByUser;

      GuiClr.UserMgmt.AllLoadedHandler m_onPermissionLoaded;

      List<PtzNamedIndexItem> m_presetList = new List<PtzNamedIndexItem>();
      List<PtzNamedIndexItem> m_patternList = new List<PtzNamedIndexItem>();
      List<PtzNamedIndexItem> m_tourList = new List<PtzNamedIndexItem>();
      List<PtzNamedIndexItem> m_auxList = new List<PtzNamedIndexItem>();

      bool m_bIsPanelEnabled;
      bool m_bHomeEnabled;
      bool m_bLockEnabled;
      bool m_bMenuEnabled;
      bool m_bZoomEnabled;
      bool m_bIrisEnabled;
      bool m_bFocusEnabled;
      bool m_bLocked;
      bool m_bLockOverridden;

      bool m_bPresetsEnabled;
      bool m_bNamedPresetsEnabled;
      bool m_bPatternsEnabled;
      bool m_bToursEnabled;
      bool m_bAuxEnabled;

      bool m_bPresetsAvailable;
      bool m_bNamedPresetsAvailable;
      bool m_bPatternsAvailable;
      bool m_bToursAvailable;
      bool m_bAuxAvailable;
      /// <summary>
      /// Starts true so CanModifyPattern is not forced false before the first capability refresh.
      /// </summary>
      bool m_bPatternsRecordAvailable = true;

      bool m_bCanUsePreset;
      bool m_bCanModifyPreset;

      bool m_bCanRunPattern;
      bool m_bCanModifyPattern;

      bool m_bCanUseTour;
      bool m_bCanModifyTour;

      bool m_bCanModifyAux;

      string m_lockedStateToolTip;
      string m_overridingMessage;

      /// <summary>
      /// Shared by all instances; the last device processed on any panel sets it.
      /// </summary>
      static GuiClr.App.IRootInfo m_rootInfo;

      /// <summary>
      /// Starts at the 0.5 speed until a device with a root is processed.
      /// </summary>
      static float m_zoomSpeed = mk_zoomSpeedNonGalrarel;
      static readonly float mk_zoomSpeedGalrarel = 1.0f;
      static readonly float mk_zoomSpeedNonGalrarel = 0.5f;
      /// <summary>
      /// Bounds the preset list to indices below this value, keeping each preset index within a
      /// byte.
      /// </summary>
      static readonly int mk_maxNumPresets = 250;
      #region INotifyPropertyChanged Members

      protected void PropertyChanged_(string propertyName)
      {
         // With no subscribers the notification is skipped.
         if (PropertyChanged != null)
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      }

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      #endregion
      /// <summary>
      /// Defaults to null, which OnDevicePropertyChanged_ ignores, so a panel has no entity until a
      /// device is set.
      /// </summary>
      public static readonly DependencyProperty DeviceProperty =
        DependencyProperty.Register("Device", typeof(DeviceGid), typeof(PtzSecondaryPanel), new UIPropertyMetadata(null, OnDevicePropertyChanged_));

      /// <summary>
      /// Required by Freezable for cloning; the new instance runs the constructor and so subscribes
      /// to the singleton events again, which calls for its own Dispose.
      /// </summary>
      protected override Freezable CreateInstanceCore()
      {
         return new PtzSecondaryPanel();
      }
   }
}
