/*
 * Connects notifications and catalog alarm changes to the focus-attention panel's view model. The
 * panel is created once on demand. Creating it attaches handlers, activates the rule on clusters
 * holding the XpViewResolution privilege, and loads alarms that are already active. Closing the
 * panel undoes these steps. HasFocusAttentionPanel gates the incoming handlers. Timed events get
 * one-shot timers that end them after their Duration, and Dispose stops any timers still pending.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Timers;
using EagleClr;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Maps;
using GuiClr.Conv;
using GuiClr.ViewWindow.FocusAttention.Events;
using GuiClr.ViewWindow.FocusAttention.GridView;
using GuiClr.Rpc;

namespace GuiClr.ViewWindow.FocusAttention
{
    public class FocusAttentionFacade : IFocusAttentionFacade, IDisposable
    {
        private readonly FocusAttentionEventFactory m_factory;
        private readonly GuiManager m_guiManager;
        private readonly IFocusAttentionFilterReadWrite m_filterReader;
        private readonly IFocusAttentionRuleProxy m_focusAttentionRuleProxy;

        /// <summary>
        /// Holds one timer per timed event that has not yet ended. HandleEndTemporaryEvent_ removes
        /// a timer when it fires, and Dispose clears the rest.
        /// </summary>
        private Collection<Timer> m_temporaryEventTimers= new Collection<Timer>();

        public FocusAttentionFacade() : this(GuiManager.Instance)
        {
        }

        public FocusAttentionFacade(GuiManager guiManager)
        {
            m_guiManager = guiManager;

            m_focusAttentionRuleProxy = new FocusAttentionRuleProxy(new RpcClient(), new Logger("GuiClr.ViewWindow.FocusAttention.FocusAttentionRuleProxy"));
            // This is subscribed at construction and not in AttachEvents, so it outlives panel
            // close. AuthenticatedClustersChanged_ returns early when no panel exists.
            m_guiManager.SystemCatalog.AuthenticatedClustersChanged += AuthenticatedClustersChanged_;
            m_factory = new FocusAttentionEventFactory();
            m_filterReader = new FocusAttentionFilterFileReadWrite();
        }

        /// <summary>
        /// The getter reads the filter from the filter reader on first use and caches it. After
        /// setting null, the next get reads it again. Setting a value also pushes it to an open
        /// view model.
        /// </summary>
        public IFocusAttentionFilter Filter
        {
            get
            {
                return m_filter ?? (m_filter = m_filterReader.Read());
            }
            set
            {
                m_filter = value;
                if (m_focusAttentionViewModel != null)
                {
                    m_focusAttentionViewModel.Filter = Filter;
                }
            }
        }

        public bool HasFocusAttentionPanel { get; private set; }

        /// <summary>
        /// Removing each handler before adding it keeps repeated calls from subscribing twice.
        /// </summary>
        public void AttachEvents()
        {
            m_guiManager.NotificationManager.FocusAttention -= OnFocusAttentionNotification_;
            m_guiManager.NotificationManager.FocusAttention += OnFocusAttentionNotification_;
            m_guiManager.SystemCatalog.AlarmInfosChanged -= OnAlarmInfosChanged_;
            m_guiManager.SystemCatalog.AlarmInfosChanged += OnAlarmInfosChanged_;
        }

        /// <summary>
        /// Builds the panel only when none exists. Until the panel closes, later calls return the
        /// same panel and ignore siteViewManager. Existing alarms are sent last, once the view
        /// model exists to receive them.
        /// </summary>
        public ITabPanel CreateFocusAttentionPanel(ISiteViewManager siteViewManager = null)
        {
            if (m_focusAttentionViewModel == null)
            {
                m_focusAttentionViewModel = new FocusAttentionViewModel(Filter, siteViewManager ?? GuiManager.Instance.SiteViewManager, new RoiImageRequestorFactory(),m_guiManager);

                m_focusAttentionPanel = new FocusAttentionTabPanel(m_focusAttentionViewModel);
                m_focusAttentionPanel.Closing += PanelClosed_;
                AttachEvents();
                HasFocusAttentionPanel = true;

                // PanelClosed_ repeats this cluster selection when it deactivates the rule, so
                // both follow the same privilege.
                List<ClusterInfo> supportedClusters = ClusterOps.GetAllAuthenticatedClustersSupportingPrivileges(new List<Privilege>() {Privilege.XpViewResolution}).ToList();
                m_focusAttentionRuleProxy.ActivateRule(supportedClusters);

                SendExistingActiveAlarms_();
            }
            return m_focusAttentionPanel;
        }

        public void DetachEvents()
        {
            m_guiManager.NotificationManager.FocusAttention -= OnFocusAttentionNotification_;
            m_guiManager.SystemCatalog.AlarmInfosChanged -= OnAlarmInfosChanged_;
        }

        public void FocusOnPanel()
        {
            if (m_focusAttentionViewModel != null)
            {
                SetFocusedPanel_(m_focusAttentionPanel);
            }
        }

        /// <summary>
        /// Returns false when no panel is open, when alarmInfo is null, or when the factory gives
        /// null, such as a face-match alarm without a device. Otherwise it returns what the view
        /// model reports.
        /// </summary>
        public bool HandleAlarm(IAlarmInfo alarmInfo)
        {
            if (!HasFocusAttentionPanel || alarmInfo == null)
            {
                return false;
            }

            AlarmEvent focusAttentionEvent = m_factory.CreateFocusAttentionEvent(alarmInfo);
            if (focusAttentionEvent == null)
            {
                return false;
            }

            return m_focusAttentionViewModel.HandleAlarm(focusAttentionEvent);
        }

        /// <summary>
        /// Stops the timers so none fires after disposal, then removes the notification and alarm
        /// handlers.
        /// </summary>
        public void Dispose()
        {
            foreach (var timer in m_temporaryEventTimers)
            {
                timer.Stop();
                timer.Dispose();
            }
            m_temporaryEventTimers.Clear();
            DetachEvents();
        }

        /// <summary>
        /// Seeds a new panel with the alarms the user is registered with that are Triggered or
        /// Responded. They are sent as one batch, and alarms the factory rejects are left out.
        /// </summary>
        private void SendExistingActiveAlarms_()
        {
            IEnumerable<IAlarmInfo> relevantAlarms =
                m_guiManager.SystemCatalog.AlarmInfos.Where(a => m_guiManager.AlarmManager.IsUserRegisteredWithAlarm(a.Id))
                    .Where(IsAlarmViewable_);

            List<AlarmEvent> alarmEvents = new List<AlarmEvent>();
            foreach (IAlarmInfo alarm in relevantAlarms)
            {
                AlarmEvent alarmEvent = m_factory.CreateFocusAttentionEvent(alarm);
                if (alarmEvent != null)
                {
                    alarmEvents.Add(alarmEvent);
                }
            }
            m_focusAttentionViewModel.AddBatchAlarms(alarmEvents);
        }

        /// <summary>
        /// Undoes CreateFocusAttentionPanel, and clearing the view model and panel lets the next
        /// call build new ones. Pending timers stay alive, and HandleEndTemporaryEvent_ later skips
        /// the view model because it is null.
        /// </summary>
        private void PanelClosed_(TabPanel panel)
        {
            panel.Closing -= PanelClosed_;

            m_focusAttentionViewModel.Dispose();
            m_focusAttentionViewModel = null;
            m_focusAttentionPanel = null;

            List<ClusterInfo> supportedClusters = ClusterOps.GetAllAuthenticatedClustersSupportingPrivileges(new List<Privilege>() { Privilege.XpViewResolution }).ToList();
            m_focusAttentionRuleProxy.DeactivateRule(supportedClusters);

            DetachEvents();
            HasFocusAttentionPanel = false;
        }

        /// <summary>
        /// Only added alarms the user is registered with are handled, and removedLinks is not used.
        /// An added alarm that is not viewable ends its event rather than being shown. Because the
        /// loop variable is typed AlarmInfo, each element must be an AlarmInfo.
        /// </summary>
        private void OnAlarmInfosChanged_(IEnumerable<IAlarmInfo> addedLinks, IEnumerable<AlarmGid> removedLinks)
        {
            var addedAlarms = addedLinks.Where(alarm => m_guiManager.AlarmManager.IsUserRegisteredWithAlarm(alarm.Id));
            foreach (AlarmInfo alarm in addedAlarms)
            {
                if (IsAlarmViewable_(alarm))
                {
                    HandleAlarm(alarm);
                }
                else
                {
                    HandleEndAlarm_(alarm);
                }
            }
        }

        /// <summary>
        /// Only Triggered and Responded alarms count as viewable.
        /// </summary>
        private bool IsAlarmViewable_(IAlarmInfo info)
        {
            if (info.State == AlarmState.Triggered || info.State == AlarmState.Responded)
            {
                return true;
            }
            return false;
        }
        private void HandleEndAlarm_(IAlarmInfo info)
        {
            m_focusAttentionViewModel?.EndEvent(info);
        }

        private void OnFocusAttentionNotification_(IFocusAttentionEventInfo info)
        {
            //Prevent calling while disposing or disposed
            if (!HasFocusAttentionPanel || info == null)
            {
                return;
            }

            // Only one event is made per notification. The first permitted device for which the
            // factory returns an event gets it, and the method then returns. For example, with
            // devices A and B, if A is not permitted, B is tried. If B also yields null, nothing
            // is shown.
            foreach (DeviceGid deviceGid in info.DeviceGids)
            {
                if (m_guiManager.PermissionsManager.IsAllowed(Privilege.SitePermitted, deviceGid.ToClusterGid))
                {
                    IFocusAttentionEvent focusAttentionEvent = m_factory.CreateFocusAttentionEvent(info, deviceGid);
                    if (focusAttentionEvent != null)
                    {
                        HandleEvent_(focusAttentionEvent);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// End events close an existing event, and every other event is added. When no view model
        /// exists, the event is disposed because nothing else takes it.
        /// </summary>
        private void HandleEvent_(IFocusAttentionEvent focusEvent)
        {
            if (m_focusAttentionViewModel != null)
            {
                if (focusEvent is EndEvent)
                {
                    m_focusAttentionViewModel.EndEvent(focusEvent);
                }
                else
                {
                    m_focusAttentionViewModel.AddEvent(focusEvent);
                    if (focusEvent is IFocusAttentionTimedEvent timedEvent)
                    {
                        // System.Timers.Timer rejects an interval of zero or less, so Duration
                        // must be positive. With AutoReset off, the timer fires once.
                        Timer timer = new Timer(timedEvent.Duration.TotalMilliseconds)
                        {
                            AutoReset = false
                        };

                        // Elapsed fires on a thread-pool thread, not on the UI thread, so the end is
                        // posted back to the context that added the event.
                        System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
                        // The context is captured when the event is added. When there is none, the
                        // end runs directly on the timer's thread.
                        timer.Elapsed +=
                            (sender, eventArgs) =>
                            {
                                if (context != null)
                                {
                                    context.Post(_ => HandleEndTemporaryEvent_(sender as Timer, timedEvent), null);
                                }
                                else
                                {
                                    HandleEndTemporaryEvent_(sender as Timer, timedEvent);
                                }
                            };
                        timer.Start();
                        // Kept in the list so Dispose can stop the timer if it has not fired yet.
                        m_temporaryEventTimers.Add(timer);
                    }
                }
            }
            else
            {
                focusEvent.Dispose();
            }
        }

        /// <summary>
        /// The null-conditional call skips the view model when the panel closed before the timer
        /// fired. The timer is disposed either way.
        /// </summary>
        private void HandleEndTemporaryEvent_(Timer timer,IFocusAttentionTimedEvent timedEvent)
        {
            m_temporaryEventTimers.Remove(timer);
            m_focusAttentionViewModel?.EndTimedEvent(timedEvent);
            timer.Stop();
            timer.Dispose();
        }

        /// <summary>
        /// Focus moves only when the panel is hosted in a view window, and otherwise nothing
        /// happens.
        /// </summary>
        private void SetFocusedPanel_(ITabPanel panel)
        {
            if (panel.ParentViewWindow != null)
            {
                panel.ParentViewWindow.FocusedPanel = panel;
            }
        }

        /// <summary>
        /// Only added clusters that support focus attention get the rule, and removed clusters are
        /// ignored. This check is not the privilege-based selection used when the panel is created.
        /// </summary>
        private void AuthenticatedClustersChanged_(IEnumerable<ClusterInfo> addedClusters, IEnumerable<ClusterGid> removedClusters)
        {
            if (!HasFocusAttentionPanel)
            {
                return;
            }
            
            IEnumerable<ClusterInfo> supportingClusters =
                addedClusters.Where(x => ClusterOps.CheckIfClusterSupportsFocusAttention(x));
            if (supportingClusters.Any())
            {
                m_focusAttentionRuleProxy.ActivateRule(supportingClusters);
            }
        }

        #region Members

        /// <summary>
        /// The view model and panel are set together in CreateFocusAttentionPanel and cleared
        /// together in PanelClosed_, so both are non-null only while the panel is open.
        /// </summary>
        private IFocusAttentionViewModel m_focusAttentionViewModel;
        /// <summary>
        /// This is the filter cache behind the Filter property, and null means it is read again on
        /// the next get.
        /// </summary>
        private IFocusAttentionFilter m_filter;
        private ITabPanel m_focusAttentionPanel;

        #endregion
    }
}
