/*
 * Assigns alerts (alarms, face matches and open-live requests) to armed child panels in view
 * windows. While an alert is shown, a display panel is swapped into the slot, and an empty panel
 * is swapped back when the alert goes. Three collections hold the shared state: an idle pool of
 * armed panels waiting for an alert, a list of active items that pair an alert with its panel, and
 * a queue of inactive alerts waiting for a free panel. Alarm-catalogue and open-live events from
 * the GUI manager feed AddAlert and RemoveAlert, while view code reports arming and removal
 * through AddArmedPanel and RemoveArmedPanel. Dispose must be called to detach the handlers added
 * in the constructor.
 */
using EagleCs;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.ImagePanel;
using GuiClr.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
    public class ArmedPanelManager : IArmedPanelManager, IDisposable
    {
        /// <summary>
        /// Pairs an alert with the child panel showing it and the overlay panel drawn for it. Items
        /// order by CompareAlerts_ on their alerts, so a sorted collection of items ranks them by
        /// alert.
        /// </summary>
        private struct AlertItem : IComparable<AlertItem>, IDisposable
        {
            public AlertItem(IPanelAlert alert, IChildPanel childPanel, IAlertPanelFactory alertPanelFactory)
                : this()
            {
                Alert = alert;
                ChildPanel = childPanel;

                // A face-match panel serves as its own alert panel. Any other image panel gets an
                // alert panel from the factory, attached as a decorator so it draws over the
                // image. A panel that is neither leaves AlertPanel null.
                var faceMatchAlertPanel = childPanel as FaceMatchAlertPanel;
                if (faceMatchAlertPanel != null)
                {
                    AlertPanel = faceMatchAlertPanel;
                }
                else
                {
                    var childImagePanel = childPanel as IImagePanel;
                    if (childImagePanel != null)
                    {
                        AlertPanel = alertPanelFactory.Create(alert, childImagePanel);
                        childImagePanel.Decorators.Add(AlertPanel as AlertPanel);
                    }
                }
            }

            /// <summary>
            /// Undoes the constructor: it detaches the decorator from the image panel and disposes
            /// the alert panel, which for a face-match item is the child panel itself. Then it
            /// nulls all three references.
            /// </summary>
            public void Dispose()
            {
                var alertPanel = AlertPanel as AlertPanel;
                if(alertPanel != null)
                {
                    var imagePanel = ChildPanel as ImagePanel.ImagePanel;
                    if(imagePanel != null)
                    {
                        imagePanel.Decorators.Remove(alertPanel);
                    }
                }

                (AlertPanel)?.Dispose();
                ClearPanels();
            }

            /// <summary>
            /// Drops the references without disposing anything; used when the panels live on in a
            /// replacement item.
            /// </summary>
            public void ClearPanels()
            {
                Alert = null;
                ChildPanel = null;
                AlertPanel = null;
            }

            public IPanelAlert Alert
            {
                get;
                private set;
            }

            public IChildPanel ChildPanel
            {
                get;
                private set;
            }

            public IAlertPanel AlertPanel
            {
                get;
                private set;
            }

            public int CompareTo(AlertItem other)
            {
                return CompareAlerts_(Alert, other.Alert);
            }
        }

        /// <summary>
        /// The GUI manager and every factory are optional, and null arguments fall back to
        /// GuiManager.Instance and default factories. At the end, alarms the user is already
        /// registered with go through AddAlarm_, so alerts raised before construction appear at
        /// once.
        /// </summary>
        public ArmedPanelManager(
            PanelAlertType validTypes, 
            UnarmedPanelAlertBehaviour unarmedPanelAlertBehaviour,
            GuiManager guiManager = null,
            IFaceMatchAlertPanelFactory faceMatchAlarmPanelFactory = null,
            IImagePanelFactory imagePanelFactory = null,
            IAlertPanelFactory alertPanelFactory = null)
        {
            m_validTypes = validTypes;
            m_unarmedPanelAlertBehaviour = unarmedPanelAlertBehaviour;

            m_guiManager = guiManager ?? GuiManager.Instance;
            // These handlers are removed only in Dispose.
            m_guiManager.SystemCatalog.AlarmInfosChanged += OnAlarmsChanged_;
            m_guiManager.NotificationManager.OpenLive += OnOpenLive_;
            m_imagePanelFactory = imagePanelFactory ?? new ImagePanelFactory();
            m_faceMatchAlertPanelFactory = faceMatchAlarmPanelFactory ?? new FaceMatchAlertPanelFactory(GuiManager.Instance?.FaceWatchListManager, new DispatcherService(), new DragDropService(), new FocusService(), m_imagePanelFactory,
                new SearchImageRequestor(), GuiManager.Instance?.SelectionManager, new WindowLogicService());

            m_alertPanelFactory = alertPanelFactory ?? new AlertPanelFactory();

            // Uses the same registration filter that OnAlarmsChanged_ applies to later updates.
            var alarms = m_guiManager.SystemCatalog.AlarmInfos.Where(a => m_guiManager.AlarmManager.IsUserRegisteredWithAlarm(a.Id));
            foreach (var alarm in alarms)
            {
                AddAlarm_(alarm);
            }
        }

        /// <summary>
        /// Returns the live idle pool itself, so changes made through it alter which panels
        /// AddAlert can reuse.
        /// </summary>
        public HashSet<IChildPanel> ChildPanels => m_childPanels;

        /// <summary>
        /// Called when a panel becomes armed. If an alert is waiting in the inactive queue, a panel
        /// for it replaces the armed panel in its parent at once. Otherwise the armed panel joins
        /// the idle pool, unless it already shows an active alert. While m_bProcessPanelChanges is
        /// false the call does nothing, so swaps made by this class cannot loop back into it.
        /// </summary>
        public void AddArmedPanel(IChildPanel panel)
        {
            if(!m_bProcessPanelChanges)
            {
                return;
            }

            // check for inactive alerts
            if(m_inactiveAlerts.Count > 0)
            {
                // use the highest priority inactive alert
                var alert = m_inactiveAlerts[0];
                m_inactiveAlerts.RemoveAt(0);

                IChildPanel alertPanel;
                var faceMatchAlert = alert as IFaceMatchPanelAlert;
                if (faceMatchAlert != null)
                {
                    alertPanel = m_faceMatchAlertPanelFactory.Create(faceMatchAlert);
                }
                else
                {
                    // Non-face alerts are shown in a plain image panel with appearance search
                    // enabled; the AlertItem constructor then adds the overlay.
                    var imagePanel = m_imagePanelFactory.Create();
                    imagePanel.AllowAppearanceSearch = true;
                    alertPanel = imagePanel;
                }
            
                // The flag is cleared around the swap, so any AddArmedPanel or RemoveArmedPanel
                // call made during SwapChildPanel returns immediately.
                m_bProcessPanelChanges = false;
                m_activeAlerts.Add(new AlertItem(alert, alertPanel, m_alertPanelFactory));
                panel.ParentViewPanel?.SwapChildPanel(panel, alertPanel, true);
                m_bProcessPanelChanges = true;
                ActiveArmedPanelChanged?.Invoke(alert.Id, alertPanel);
            }
            else if(m_activeAlerts.FindIndex(alert => alert.ChildPanel == panel) < 0)
            {
                // just add this panel to the active list and wait for alert
                m_childPanels.Add(panel);
            }
        }

        /// <summary>
        /// A panel in the idle pool simply leaves it. A panel showing an active alert is replaced
        /// by an EmptyPanel. If that panel was armed, its alert goes back to the inactive queue to
        /// wait for another armed panel; otherwise the alert is no longer tracked. The item is then
        /// disposed and removed, and subscribers get a null panel for the alert id.
        /// </summary>
        public void RemoveArmedPanel(IChildPanel panel)
        {
            if (!m_bProcessPanelChanges)
            {
                return;
            }

            // check if this is an active alert
            if (m_childPanels.Contains(panel))
            {
                m_childPanels.Remove(panel);
            }
            else
            {
                var idx = m_activeAlerts.FindIndex(i => i.ChildPanel == panel);
                if(idx >= 0)
                {
                    var item = m_activeAlerts[idx];
                    var id = item.Alert.Id;
                    bool bArmed = item.ChildPanel.Armed;

                    var parentPanel = item.ChildPanel.ParentViewPanel;
                    if(parentPanel != null)
                    {
                        m_bProcessPanelChanges = false;
                        var emptyPanel = new EmptyPanel(true);
                        parentPanel.SwapChildPanel(item.ChildPanel, emptyPanel, true);
                        // Disarming the placeholder after the swap keeps the freed slot from being
                        // treated as armed.
                        emptyPanel.Armed = false;
                        m_bProcessPanelChanges = true;
                    }

                    if(bArmed)
                    {
                        m_inactiveAlerts.Add(item.Alert);
                    }
                    item.Dispose();
                    m_activeAlerts.RemoveAt(idx);

                    ActiveArmedPanelChanged?.Invoke(id, null);
                }
            }
        }

        /// <summary>
        /// Only a panel holding an active alert is acknowledged, and the acknowledgement goes to
        /// the alert itself; any other panel is ignored.
        /// </summary>
        public void AcknowledgeAlert(IChildPanel panel)
        {
            var idx = m_activeAlerts.FindIndex(i => i.ChildPanel == panel);
            if(idx < 0)
            {
                return;
            }

            var alert = m_activeAlerts[idx].Alert;
            alert.Acknowledge();
        }

        /// <summary>
        /// Filters by type, drops duplicates by id, then places the alert. Placement tries an idle
        /// armed panel first, then displacing an armed active alert that the new one compares
        /// below, and last an empty panel or the inactive queue, depending on the configured
        /// behaviour. Alerts that are dropped are disposed here, so the caller hands over
        /// ownership.
        /// </summary>
        public void AddAlert(IPanelAlert alert, bool bFocusPanel)
        {
            // make sure this is a type we support
            if ((alert.Type & m_validTypes) == 0)
            {
                // Types are bit flags, and an alert is kept only if its Type shares a bit with
                // m_validTypes. For example, type 0b0100 against valid types 0b0011 gives 0 and is
                // dropped.
                alert.Dispose();
                return;
            }

            // check for matching active alert by ID first, but ignore timestamp
            var idxActive = m_activeAlerts.FindIndex(i => i.Alert.Id == alert.Id);
            if (idxActive >= 0)
            {
                // The alert already on screen stays, and the incoming duplicate is discarded.
                alert.Dispose();
                return;
            }

            // check for matching inactive alert and remove it first
            var idxInactive = m_inactiveAlerts.FindIndex(i => i.Id == alert.Id);
            if (idxInactive >= 0)
            {
                // A newer copy of a queued alert replaces the queued one instead of sitting beside
                // it.
                m_inactiveAlerts.ElementAt(idxInactive)?.Dispose();
                m_inactiveAlerts.RemoveAt(idxInactive);
            }

            // are there any child panels to reuse?
            if (m_childPanels.Count > 0)
            {
                // Which idle panel is taken is not defined, since the pool is a HashSet.
                var armedPanel = m_childPanels.First();
                m_childPanels.Remove(armedPanel);

                IChildPanel alertPanel;
                var faceMatchAlert = alert as IFaceMatchPanelAlert;
                if (faceMatchAlert != null)
                {
                    alertPanel = m_faceMatchAlertPanelFactory.Create(faceMatchAlert);
                }
                else
                {
                    var imagePanel = m_imagePanelFactory.Create();
                    imagePanel.AllowAppearanceSearch = true;
                    alertPanel = imagePanel;
                }

                m_bProcessPanelChanges = false;
                m_activeAlerts.Add(new AlertItem(alert, alertPanel, m_alertPanelFactory));
                armedPanel.ParentViewPanel?.SwapChildPanel(armedPanel, alertPanel, true);
                m_bProcessPanelChanges = true;

                // FocusPanel_ does nothing unless bFocusPanel is true and the panel sits in a tab
                // inside a view window.
                FocusPanel_(alertPanel, bFocusPanel);

                ActiveArmedPanelChanged?.Invoke(alert.Id, alertPanel);
            }
            else
            {
                // find a suitable alert to replace, otherwise throw it in the inactive bin
                // pretty inefficient, be we really don't expect but a few alerts to be active at a time
                var idx = m_activeAlerts.FindLastIndex(i => i.ChildPanel.Armed && CompareAlerts_(alert, i.Alert) < 0);
                // Only armed panels can be taken over. CompareAlerts_(new, old) is below 0 when
                // the new alert has a lower Priority value, or the same priority and a later
                // trigger time. For example, new priority 1 against active priority 3 gives -1, so
                // that item's panel is reused. Of several matches, the one at the highest index
                // wins.
                if (idx >= 0)
                {
                    // The item replaced is the matched armed item at idx.
                    var itemToRemove = m_activeAlerts[idx];
                    var removedAlert = itemToRemove.Alert;

                    // The old panel is updated in place when both alerts are face matches;
                    // otherwise it is swapped for a panel that suits the new alert.
                    var newAlertItem = ReuseOrConstructChildPanel_(itemToRemove.ChildPanel, alert);

                    // remove from active alerts list
                    if (m_activeAlerts.Count > 0)
                    {
                        m_activeAlerts.RemoveAt(idx);
                    }
                    m_activeAlerts.Add(newAlertItem);
                    if (!m_inactiveAlerts.Contains(removedAlert))
                    {
                        // The displaced alert is queued, not disposed, so it can return when a
                        // panel frees up.
                        m_inactiveAlerts.Add(removedAlert);
                    }

                    // Runs after the new item is built, because comparing their alert panels
                    // decides whether the old item may dispose a panel that is still shown.
                    DisposeHelper_(itemToRemove, newAlertItem);

                    FocusPanel_(newAlertItem.ChildPanel, bFocusPanel);

                    // The displaced alert is announced as leaving the display first, then the new
                    // alert in its panel.
                    ActiveArmedPanelChanged?.Invoke(removedAlert.Id, null);
                    ActiveArmedPanelChanged?.Invoke(newAlertItem.Alert.Id, newAlertItem.ChildPanel);
                }
                else
                {
                    // what to do with an unarmed alert?
                    idx = m_activeAlerts.FindIndex(i => i.ChildPanel.Armed);
                    // With AddToUnarmedPanel and no armed active alert, the alert is placed in an
                    // empty or new tab panel, and disposed if that fails. In every other case it
                    // waits in the inactive queue.
                    if (m_unarmedPanelAlertBehaviour == UnarmedPanelAlertBehaviour.AddToUnarmedPanel && idx < 0)
                    {
                        // try to add new panel
                        if (TryAddAlertUnarmed_(alert, bFocusPanel))
                        {
                            return;
                        }

                        alert.Dispose();
                        return;
                    }

                    m_inactiveAlerts.Add(alert);
                }
            }
        }

        /// <summary>
        /// Searches the inactive queue first and disposes a queued match. For an active match, the
        /// alert and its item are disposed, and the freed panel takes the first queued alert. With
        /// nothing queued, an EmptyPanel takes the slot and, if the old panel was armed, joins the
        /// idle pool. Unknown ids are ignored.
        /// </summary>
        public void RemoveAlert(Gid id)
        {
            // remove inactive alerts
            var idxInactive = m_inactiveAlerts.FindIndex(i => i.Id == id);
            if(idxInactive >= 0)
            {
                m_inactiveAlerts[idxInactive].Dispose();
                m_inactiveAlerts.RemoveAt(idxInactive);
                return;
            }

            var idx = m_activeAlerts.FindIndex(i => i.Alert.Id == id);
            if(idx == -1)
            {
                return;
            }

            // remove active alerts
            var removedId = m_activeAlerts[idx].Alert.Id;
            var removedChildPanel = m_activeAlerts[idx].ChildPanel;

            // The alert is disposed separately because AlertItem.Dispose releases only the panels.
            m_activeAlerts[idx].Alert.Dispose();
            m_activeAlerts[idx].Dispose();
            m_activeAlerts.RemoveAt(idx);

            if (m_inactiveAlerts.Count > 0)
            {
                // Takes the first queued entry; ReuseOrConstructChildPanel_ may keep
                // removedChildPanel or put a new panel in its place.
                var newAlertItem = ReuseOrConstructChildPanel_(removedChildPanel, m_inactiveAlerts[0]);

                // remove the item from the queue
                if (m_inactiveAlerts.Count > 0)
                {
                    m_inactiveAlerts.RemoveAt(0);
                }

                m_activeAlerts.Add(newAlertItem);
                ActiveArmedPanelChanged?.Invoke(removedId, null);
                ActiveArmedPanelChanged?.Invoke(newAlertItem.Alert.Id, newAlertItem.ChildPanel);
            }
            else
            {
                // The empty panel enters the idle pool only when the removed panel was armed, so
                // the pool holds only armed slots.
                var newPanel = new EmptyPanel(true);
                if(removedChildPanel.Armed)
                {
                    m_childPanels.Add(newPanel);
                }

                m_bProcessPanelChanges = false;
                removedChildPanel.ParentViewPanel?.SwapChildPanel(removedChildPanel, newPanel, true);
                m_bProcessPanelChanges = true;
                ActiveArmedPanelChanged?.Invoke(removedId, null);
            }
        }

        /// <summary>
        /// Orders by Priority first, with a higher value comparing greater. Ties go to trigger
        /// time, where the earlier trigger compares greater, and then to Id. For example, two
        /// priority-2 alerts triggered at 10 and 20 give 1 for (10, 20), so the older alert ranks
        /// above the newer.
        /// </summary>
        private static int CompareAlerts_(IPanelAlert lhs, IPanelAlert rhs)
        {
            if (lhs.Priority != rhs.Priority)
            {
                return lhs.Priority > rhs.Priority ? 1 : -1;
            }

            if (lhs.TriggerTimestamp != rhs.TriggerTimestamp)
            {
                return lhs.TriggerTimestamp > rhs.TriggerTimestamp ? -1 : 1;
            }

            return lhs.Id.CompareTo(rhs.Id);
        }

        /// <summary>
        /// Used when no armed panel can take the alert. It finds the first empty panel. If there is
        /// none and the application can add tabs, it opens a new view panel in the active window
        /// and uses that panel's first child. The alert is shown only if that panel belongs to a
        /// view window; otherwise it returns false and the caller disposes the alert.
        /// </summary>
        private bool TryAddAlertUnarmed_(IPanelAlert alert, bool bFocusPanel)
        {
            var emptyPanel = ViewWindowOps.FindFirstEmptyPanel(true);
            bool bAdded = false;
            if (emptyPanel == null && m_guiManager.HasCap(AppCaps_t.CanAddTabs))
            {
                var window = GuiManager.Instance.ActiveWindow;
                var panel = GuiManager.Instance.CreateViewPanel();
                window.AddPanelWithFocus(panel);
                emptyPanel = panel.ChildPanels.FirstOrDefault();
            }

            if (emptyPanel?.ParentViewPanel?.ParentViewWindow != null)
            {
                IChildPanel alertPanel;
                var faceMatchAlert = alert as IFaceMatchPanelAlert;
                if (faceMatchAlert != null)
                {
                    alertPanel = m_faceMatchAlertPanelFactory.Create(faceMatchAlert);
                }
                else
                {
                    var imagePanel = m_imagePanelFactory.Create();
                    imagePanel.AllowAppearanceSearch = true;
                    alertPanel = imagePanel;
                }
                m_activeAlerts.Add(new AlertItem(alert, alertPanel, m_alertPanelFactory));

                // Closing this panel runs the same removal path as un-arming, which clears its
                // alert from the active list.
                alertPanel.Destroyed += RemoveArmedPanel;

                m_bProcessPanelChanges = false;
                emptyPanel.ParentViewPanel.SwapChildPanel(emptyPanel, alertPanel, true);
                m_bProcessPanelChanges = true;

                FocusPanel_(alertPanel, bFocusPanel);

                bAdded = true;
            }

            return bAdded;
        }

        /// <summary>
        /// Each device becomes its own open-live alert, and only the first takes focus, so focus
        /// does not jump from panel to panel.
        /// </summary>
        private void OnOpenLive_(IEnumerable<DeviceGid> devices)
        {
            // focus on first one only
            bool bFocusPanel = true;

            foreach(var device in devices)
            {
                AddAlert(new ArmedPanelAlertOpenLive(device, this), bFocusPanel);
                bFocusPanel = false;
            }
        }

        /// <summary>
        /// Registered updated alarms go through AddAlarm_, which adds or removes each one depending
        /// on its state. Removed ids go to RemoveAlert, which checks both the queue and the active
        /// list.
        /// </summary>
        private void OnAlarmsChanged_(IEnumerable<IAlarmInfo> updated, IEnumerable<AlarmGid> removed)
        {
            //change alarm display sections based on user privileges
            var alarmInfos = updated.Where(alarmInfo =>
                m_guiManager.AlarmManager.IsUserRegisteredWithAlarm(alarmInfo.Id));

            foreach(var alarmInfo in alarmInfos)
            {
                AddAlarm_(alarmInfo);
            }

            foreach(var rem in removed)
            {
                // rather crudely to look through both queues for both methods
                RemoveAlert(rem);
            }
        }

        /// <summary>
        /// If the alarm's id is already active and shown in a face-match panel, that panel is
        /// updated with the new face in place. An active id in any other panel is left alone, and a
        /// missing id goes through AddAlert. An ArgumentNullException from the update is logged and
        /// swallowed.
        /// </summary>
        private void UpdateFaceAlertAlarm_(ArmedPanelFaceMatchAlertAlarm faceMatchAlertAlarm, bool bFocusPanel)
        {
            int idx = m_activeAlerts.FindIndex(i => i.Alert.Id == faceMatchAlertAlarm.Id);
            if (idx < 0)
            {
                AddAlert(faceMatchAlertAlarm, bFocusPanel);
                return;
            }
            var faceMatchPanel = m_activeAlerts[idx].ChildPanel as FaceMatchAlertPanel;
            if (faceMatchPanel != null)
            {
                try
                {
                    faceMatchPanel?.UpdateFaceAlert(faceMatchAlertAlarm);
                }
                catch (ArgumentNullException)
                {
                    ms_logger.Warning("Failed to update alarm {0} with new face", faceMatchPanel?.IdentityDescription);
                }
            }
        }

        /// <summary>
        /// Describes an update started by an alert, or adding an alert to the panel manager as new.  Will attempt to
        /// reuse the item to be disposed.
        /// </summary>
        /// <param name="childPanelToReuseOrDispose">ChildPanel being replaced</param>
        /// <param name="newAlert">Alert to replace the existing alert with</param>
        /// <returns>The new child panel, either the one passed into this method reused, or a whole new one</returns>
        private AlertItem ReuseOrConstructChildPanel_(IChildPanel childPanelToReuseOrDispose, IPanelAlert newAlert)
        {
            // Four cases, decided by panel kind and alert kind. A face panel with a face alert is
            // updated in place. A face panel with another alert is swapped for an image panel, and
            // any other panel with a face alert is swapped for a face-match panel. In all
            // remaining cases the panel is kept. Replacements inherit the Armed state and take the
            // old panel's place in its parent.
            var faceMatchPanelAlertBool = childPanelToReuseOrDispose is FaceMatchAlertPanel;
            var alertIsFaceMatchPanelBool = newAlert is IFaceMatchPanelAlert;

            //if existing panel is a face match and the newAlert is a FMPA
            if (faceMatchPanelAlertBool && alertIsFaceMatchPanelBool)
            {
                //fast
                (childPanelToReuseOrDispose as FaceMatchAlertPanel).UpdateFaceAlert(newAlert as IFaceMatchPanelAlert);
                // The reused face-match panel also becomes the new item's alert panel, so
                // DisposeHelper_ sees equal alert panels and only clears the old item.
                return new AlertItem(newAlert, childPanelToReuseOrDispose, m_alertPanelFactory);
            }

            //if existing panel is a face match but the newAlert is not a FMPA
            if (faceMatchPanelAlertBool && !alertIsFaceMatchPanelBool)
            {
                var newPanel = m_imagePanelFactory.Create();
                newPanel.AllowAppearanceSearch = true;
                newPanel.Armed = childPanelToReuseOrDispose.Armed;

                childPanelToReuseOrDispose.ParentViewPanel?.SwapChildPanel(childPanelToReuseOrDispose, newPanel, true);

                return new AlertItem(newAlert, newPanel, m_alertPanelFactory);
            }

            //if current type of child panel is not a face match but the newAlert is a FMPA
            if (!faceMatchPanelAlertBool && alertIsFaceMatchPanelBool)
            {
                var newPanel = m_faceMatchAlertPanelFactory.Create(newAlert as IFaceMatchPanelAlert);
                newPanel.Armed = childPanelToReuseOrDispose.Armed;

                childPanelToReuseOrDispose?.ParentViewPanel?.SwapChildPanel(childPanelToReuseOrDispose, newPanel, true);

                return new AlertItem(newAlert, newPanel, m_alertPanelFactory);
            }

            //if nothing is a face match panel just update the newAlert
            return new AlertItem(newAlert, childPanelToReuseOrDispose, m_alertPanelFactory);
        }

        /// <summary>
        /// When both items share an alert panel, as with a reused face-match panel, disposing the
        /// old item would dispose the panel still on screen. So only its references are cleared.
        /// Otherwise the old item is disposed, which removes its decorator and alert panel.
        /// </summary>
        private void DisposeHelper_(AlertItem itemToDispose, AlertItem newAlertItem)
        {
            //if youre reusing the child panel, just call ClearPanels()
            if (itemToDispose.AlertPanel == newAlertItem.AlertPanel)
            {
                itemToDispose.ClearPanels();
            }
            else
            {
                itemToDispose.Dispose();
            }
        }

        /// <summary>
        /// Only alarms flagged ViewOnActivate are considered, and others are ignored entirely.
        /// Active alarms may arm. Acknowledged alarms may arm only when the user id the permissions
        /// manager returns for the alarm's cluster equals LastUserId. Any other case removes the
        /// alarm's alert. Eligible alarms go first to the focus attention facade, and only the ones
        /// it does not handle become alerts.
        /// </summary>
        private void AddAlarm_(IAlarmInfo alarm)
        {
            bool bMayArm = false;
            if (alarm.ViewOnActivate)
            {
                switch (alarm.State)
                {
                case AlarmState.Active:
                    bMayArm = true;
                    break;

                case AlarmState.Acknowledged:
                    UserGid userId = m_guiManager.PermissionsManager.GetUserId(alarm.Id.ToClusterGid);
                    bMayArm = userId != null && userId == alarm.LastUserId;
                    break;
                }

                if (bMayArm)
                {
                    // if it was handled by the aggregator, don't try to add it
                    if(!GuiManager.Instance.FocusAttentionFacade.HandleAlarm(alarm))
                    {
                        if (alarm.Event is EventDeviceFaceMatchStart eventDeviceFaceMatchStart)
                        {
                            this.UpdateFaceAlertAlarm_(new ArmedPanelFaceMatchAlertAlarm(alarm, eventDeviceFaceMatchStart), true);
                        }
                        else
                        {
                            AddAlert(new ArmedPanelAlertAlarm(alarm), true);
                        }
                    }
                }
                else
                {
                    RemoveAlert(alarm.Id);
                }
            }
        }

        /// <summary>
        /// Focus goes to the enclosing tab panel, which becomes the window's focused panel.
        /// </summary>
        private void FocusPanel_(IChildPanel panel, bool bFocusPanel)
        {
            if (!bFocusPanel || panel == null || panel.ParentTabPanel == null || panel.ParentTabPanel.ParentViewWindow == null)
            {
                return;
            }

            panel.ParentTabPanel.ParentViewWindow.FocusedPanel = panel.ParentTabPanel;
        }

        /// <summary>
        /// Unsubscribes first, so no alarm or open-live event arrives during teardown. Active items
        /// are disposed to detach their decorators. Afterwards m_guiManager is null, and the
        /// instance must not be used again.
        /// </summary>
        public void Dispose()
        {
            m_guiManager.SystemCatalog.AlarmInfosChanged -= OnAlarmsChanged_;
            m_guiManager.NotificationManager.OpenLive -= OnOpenLive_;
            m_guiManager = null;
            m_childPanels.Clear();
            m_inactiveAlerts.Clear();
            foreach(var alert in m_activeAlerts)
            {
                alert.Dispose();
            }
            m_activeAlerts.Clear();
        }

        /// <summary>
        /// Carries an alert id and the panel now showing it, or null when the alert leaves the
        /// display.
        /// </summary>
        internal event ActiveArmedPanelUpdate ActiveArmedPanelChanged;

        private static Logger ms_logger = new Logger("GuiClr.ViewWindow.ArmedPanelManager");

        private GuiManager m_guiManager;

        // active types to listen for
        private PanelAlertType m_validTypes;

        /// <summary>
        /// Decides what AddAlert does when no armed panel can take an alert.
        /// </summary>
        private UnarmedPanelAlertBehaviour m_unarmedPanelAlertBehaviour;

        // available child panels that aren't alerts
        private HashSet<IChildPanel> m_childPanels = new HashSet<IChildPanel>();

        /// <summary>
        /// Set once in the constructor, from arguments or defaults.
        /// </summary>
        private readonly IFaceMatchAlertPanelFactory m_faceMatchAlertPanelFactory;
        private readonly IImagePanelFactory m_imagePanelFactory;
        private readonly IAlertPanelFactory m_alertPanelFactory;

        // list of active alerts
        private OrderedList<AlertItem> m_activeAlerts = new OrderedList<AlertItem>();

        // inactive alert queue, can be activated to match a child panel
        private OrderedList<IPanelAlert> m_inactiveAlerts = new OrderedList<IPanelAlert>(CompareAlerts_);

        // don't process panel actions while we're cleaning them up
        private bool m_bProcessPanelChanges = true;
    }
}
