/*
 * Drives the focus-attention grid. Each incoming event or alarm is recorded in the nodes and
 * checked against the filter and the spam filter, then goes either to the live feed or straight
 * onto the single focused panel. Nothing is accepted while the nodes are loading: their
 * StartedLoading and FinishedLoading events clear and set the initialized flag. Alarm batches that
 * arrive meanwhile wait in a queue that StartReceivingEvents flushes. Timed events are tracked by
 * id, and ending one is split between EndEvent (live feed) and EndTimedEvent (nodes), while
 * OnNext, as the live feed's observer, moves a chosen event onto the focused panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.Commands;
using IZoomActions = GuiClr.App.IZoomActions;
using ZoomModeActions = GuiClr.App.ZoomModeActions;
using GuiClr.Controls;
using GuiClr.WpfBase.Enums;
using GuiClr.App.Search;
using GuiClr.ViewWindow.FocusAttention.Events;
using GuiClr.ImagePanel.FocusAttention;
using GuiClr.App.Enums;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
	public class FocusAttentionViewModel : ProxyBase, IFocusAttentionViewModel, IDisposable, IFocusAttentionEventObserver, IDiagramProvider
	{
		/// <summary>
		/// Backing field for a flag that RefreshThumbnails_ pulses false and then true, rather than
		/// a lasting state.
		/// </summary>
		private bool m_shouldRefreshThumbnails;
		/// <summary>
		/// Starts false and is false again between the nodes' StartedLoading and
		/// StartReceivingEvents. While false, Nodes returns null, AddEvent and HandleAlarm ignore
		/// input, and batch alarms stay queued.
		/// </summary>
		private bool m_isInitialized;
		private IFocusAttentionNodes m_nodes;
		private bool m_isActive;
		private IFocusAttentionCard m_focusedPanel;
		private GuiManager m_guiManager;
		private ITabPanel m_tabPanel;
		private readonly ISpamFilter m_spamFilter;
		/// <summary>
		/// Timed events keyed by id, from AddEvent until EndTimedEvent removes them; every access
		/// goes through m_activeTimedEventsLock.
		/// </summary>
		private Dictionary<IFocusAttentionEventId, IFocusAttentionTimedEvent> m_activeTimedEvents;
		private readonly IFocusAttentionImagePanelFactory m_imagePanelFactory;
		private readonly object m_activeTimedEventsLock = new object();
		/// <summary>
		/// Holds the list passed to AddBatchAlarms by reference, so clearing it in AddQueuedAlarms_
		/// also empties the caller's list.
		/// </summary>
		private List<AlarmEvent> m_queuedAlarmEvents;
		/// <summary>
		/// Starts docked, so AddEventToView_ sends events to the live feed until this is turned
		/// off.
		/// </summary>
		private bool m_isDiagramDocked = true;
		private IFocusAttentionFilter m_filter;

		public FocusAttentionViewModel(IFocusAttentionFilter filter,
									   ISiteViewManager siteViewManager,
									   IRoiImageRequestorFactory roiImageRequestorFactory,
									   GuiManager guiManager = null,
									   IFocusAttentionImagePanelFactory imagePanelFactory = null,
									   IFocusAttentionNodes focusAttentionNodes = null,
									   IFocusAttentionLiveFeed liveFeed = null,
									   ISpamFilter spamFilter = null,
									   IZoomActions zoomActions = null)
		{
			m_guiManager = guiManager ?? GuiManager.Instance;
			m_isActive = true;
			Filter = filter;
			m_imagePanelFactory = imagePanelFactory ?? new FocusAttentionImagePanelFactory(m_guiManager.FaceWatchListManager, this, roiImageRequestorFactory, guiManager);
			m_nodes = focusAttentionNodes ?? new FocusAttentionNodes(m_guiManager.SystemCatalog,
																	siteViewManager,
																	m_guiManager.PermissionsManager,
																	m_imagePanelFactory, this, filter);
			// Loading start and finish toggle the initialized flag; Dispose detaches both
			// handlers.
			m_nodes.StartedLoading += Nodes_StartedLoading_;
			m_nodes.FinishedLoading += Nodes_FinishedLoading_;

			SettingsCommand = new DelegateCommand(ShowSettings_, () => CanViewFocusAttention);
			FocusedPanel = null;

			FocusedPanelDoubleClickCommand = new DelegateCommand(FocusedPanelDoubleClickCommandImplementation_, () => true);

			ZoomModeActions = zoomActions ?? new ZoomModeActions();

			ShowGridCommand = new DelegateCommand(ShowGrid_, () => true);

			m_spamFilter = spamFilter ?? new FocusAttentionSpamFilter();

			LiveFeed = liveFeed ?? new FocusAttentionLiveFeed(m_imagePanelFactory);
			// Registers this view model as the feed's observer; OnNext, OnError and OnCompleted
			// below are its callbacks.
			LiveFeed.Subscribe(this);

			m_activeTimedEvents = new Dictionary<IFocusAttentionEventId, IFocusAttentionTimedEvent>();

			m_queuedAlarmEvents = new List<AlarmEvent>();
		}

		public IFocusAttentionLiveFeed LiveFeed { get; private set; }

		/// <summary>
		/// We do not want this to be dependent on the user's selection. 
		/// It will represent the panel that actually has the video feed. 
		/// if we are in the detail view, we want this to pretty much be the same.
		/// </summary>
		public IFocusAttentionCard FocusedPanel
		{
			get { return m_focusedPanel;}
			set
			{
				SetValue_(ref m_focusedPanel, value, () => FocusedPanel);
				// Raised after every assignment, including one that stores the same panel.
				FocusedPanelChanged?.Invoke();
			}
		}

		public IZoomActions ZoomModeActions { get; set; }

		public IFocusAttentionNodes Nodes
		{
			// Callers use Nodes?. throughout, so while loading they skip the nodes silently;
			// HighlightItem and Dispose use m_nodes directly instead.
			get { return m_isInitialized ? m_nodes : null; }
			set	{ SetValue_(ref m_nodes, value, () => Nodes); }
		}

		public bool CanViewFocusAttention =>
			true;

		public bool ShouldRefreshThumbnails
		{
			get { return m_shouldRefreshThumbnails; }
			set { SetValue_(ref m_shouldRefreshThumbnails, value, () => ShouldRefreshThumbnails); }
		}

		public bool IsDiagramDocked
		{
			get { return m_isDiagramDocked; }
			set { SetValue_(ref m_isDiagramDocked, value, () => IsDiagramDocked); }
		}

		public bool ShouldHideMiniMap
		{
			get
			{
				if (Filter == null) return false;
				return Filter.ShouldHideMiniMap;
			}
		}

		public DelegateCommand SettingsCommand { get; }

		public DelegateCommand ShowGridCommand { get; }

		public DelegateCommand FocusedPanelDoubleClickCommand { get; }

		public event VoidHandler FocusedPanelChanged;

		public event VoidHandler ShowGridChanged;

		public event VoidHandler UpdateLayout;

		/// <summary>
		/// This ones special and clears the focused panel.
		/// We need to make sure this removes the event from LiveFeed as well.
		/// </summary>
		public void ClearFocusedPanel()
		{
			if (FocusedPanel != null)
			{
				FocusedPanel.Closed -= OnChildClosed_;
				FocusedPanel.RegisterWithTracker = false;
				FocusedPanel?.Close();
				FocusedPanel?.Dispose();
				FocusedPanel = null;
			}
		}

		public void StartReceivingEvents()
		{
			// The flag is set before the flush because AddQueuedAlarms_ reaches the nodes through
			// Nodes, which returns null until then; the notification lets bindings pick up the now
			// non-null nodes.
			m_isInitialized = true;
			RaisePropertyChanged_(() => Nodes);
			AddQueuedAlarms_();
		}

		public int OverviewNodeCount =>
			Nodes?.GridItems?.Count() ?? 0;

		public void AddBatchAlarms(List<AlarmEvent> alarmEvents)
		{
			// Replaces any batch still queued rather than appending to it; before initialization
			// the batch waits for StartReceivingEvents.
			m_queuedAlarmEvents = alarmEvents;
			if (m_isInitialized)
			{
				AddQueuedAlarms_();
			}
		}

		public bool HandleAlarm(AlarmEvent alarm)
		{
			if (!m_isInitialized)
			{
				return false;
			}
			// A deleted alarm that is not assigned to the current user is only removed from the
			// live feed and counts as handled. A deleted alarm assigned to the user falls through
			// and is added like any other.
			if (alarm.AlarmInfo.State == AlarmState.Deleted && !m_guiManager.AlarmManager.IsUserAssignedWithAlarm(alarm.AlarmInfo.Id))
			{
				LiveFeed?.RemoveAlarm(alarm.AlarmInfo);
				return true;
			}

			// Added to the nodes before the filter check, so a filtered-out alarm still returns
			// false but stays known to the nodes.
			Nodes?.AddAlarm(alarm);
			if (!alarm.ShouldShowEvent(Filter))
			{
				return false;
			}
			AddEventToView_(alarm);
			return true;
		}

		public void AddEvent(IFocusAttentionEvent focusEvent)
		{
			if (!m_isInitialized)
			{
				return;
			}

			// Timed events are recorded before the nodes and filters run, so one that is filtered
			// out or judged spam is still tracked until EndTimedEvent.
			if (focusEvent.Id != null && focusEvent is IFocusAttentionTimedEvent timedEvent)
			{
				lock (m_activeTimedEventsLock)
				{
					m_activeTimedEvents[timedEvent.Id] = timedEvent;
				}
			}

			var item = Nodes?.AddEvent(focusEvent);
			// A null item means the nodes did not accept the event (or are missing), so it never
			// reaches the view.
			if (item == null)
			{
				return;
			}

			// The spam filter is asked only for events that pass the filter, and it receives the
			// node item the event was added to.
			if (!focusEvent.ShouldShowEvent(Filter) || m_spamFilter.IsSpam(item, focusEvent))
			{
				return;
			}
			AddEventToView_(focusEvent);
		}

		public void EndEvent(IFocusAttentionEvent focusEvent)
		{
			lock (m_activeTimedEventsLock)
			{
				// For an active timed event only CanExpire is set and the live feed ends it; the
				// nodes keep it until EndTimedEvent. The flag is set on the stored instance, which
				// can differ from focusEvent.
				if (focusEvent.Id != null && m_activeTimedEvents.TryGetValue(focusEvent.Id, out var timedEvent) && timedEvent != null)
				{
					timedEvent.CanExpire = true;
					EndEventOnLiveFeed_(focusEvent);
					return;
				}
			}
			// Events that are not tracked as timed end on both the nodes and the live feed.
			EndEvent_(focusEvent);
		}

		public void EndTimedEvent(IFocusAttentionTimedEvent focusEvent)
		{
			lock (m_activeTimedEventsLock)
			{
				if (focusEvent.Id != null)
				{
					m_activeTimedEvents.Remove(focusEvent.Id); 
				}
			}
			// Trace: after AddEvent, EndEvent sets CanExpire, so EndTimedEvent then ends the event
			// on the nodes. If EndTimedEvent comes first with CanExpire false, the entry is only
			// removed; a later EndEvent no longer finds it and ends the event on both the nodes
			// and the feed through EndEvent_.
			if (focusEvent.CanExpire)
				EndEventOnNodes_(focusEvent);
		}

		public void EndEvent(IAlarmInfo alarm)
		{
			Nodes?.EndAlarm(alarm);
			LiveFeed?.EndAlarm(alarm);

			// The focused panel's decorators are cleared only when it shows an alarm with the same
			// id as the one that ended.
			if (FocusedPanel is FocusAttentionImagePanel panel && panel.HasAlarm)
			{

				if (panel.EventDetails is AlarmEvent focusedAlarm)
				{
					if (focusedAlarm.AlarmInfo.Id == alarm.Id)
					{
						panel.Decorators.Clear();
					}
				}
			}

			RefreshThumbnails_();
		}

		public void AttachPanel(ITabPanel focusAttentionTabPanel)
		{
			m_tabPanel = focusAttentionTabPanel;
		}

		public void DettachPanel(ITabPanel focusAttentionTabPanel)
		{
			m_tabPanel = null;
		}

		public IFocusAttentionFilter Filter
		{
			get { return m_filter; }
			set { SetValue_(ref m_filter, value, () => Filter); }
		}

		public void InactiveTab()
		{
			m_isActive = false;
			if (FocusedPanel is FocusAttentionImagePanel panel)
			{
				// The focused panel is returned to live before being marked inactive. m_isActive
				// is also passed to panels that ShowEventOnFocusedPanel_ creates later.
				panel.GoBackLiveCommand.Execute(null);
				panel.SetInactive();
			}
			LiveFeed.SetInactive();
		}

		public void ActivateTab()
		{
			m_isActive = true;
			if (FocusedPanel is FocusAttentionImagePanel panel)
			{
				panel.SetActive();
			}
			LiveFeed.SetActive();
		}

		public void AttachChild(IFocusAttentionCard child)
		{
			// Children take the current tab panel, which is null before AttachPanel or after
			// DettachPanel.
			child.ParentTabPanel = m_tabPanel;
			child.Closed += OnChildClosed_;
		}

		public void ShowLiveEvent(IFocusAttentionEvent focusAttentionEvent)
		{
			ShowEventOnFocusedPanel_(focusAttentionEvent, false);
			RecordFocusAttentionEvent(focusAttentionEvent, DataTrackingActions.FocusAttentionLockLive);
		}

		public void GroupChanged()
		{
			UpdateLayout?.Invoke();
		}

		public void HighlightItem(DeviceGid deviceGid, bool isSelected)
		{
			// Only the first grid item with the device is changed; m_nodes is used, so this works
			// even while the nodes are loading.
			var item = m_nodes.GridItems.FirstOrDefault(node => node.DeviceId == deviceGid);
			if (item != null)
			{
				item.IsHighlighted = isSelected;
				RefreshThumbnails_();
			}
		}

		private void Nodes_StartedLoading_()
		{
			m_isInitialized = false;
			RaisePropertyChanged_(() => Nodes);
		}

		private void Nodes_FinishedLoading_()
		{
			StartReceivingEvents();
		}

		private void AddQueuedAlarms_()
		{
			if (m_queuedAlarmEvents?.Any() == true)
			{
				var alarmsToList = new List<IFocusAttentionAlarmEvent>();
				foreach (var alarm in m_queuedAlarmEvents)
				{
					// Add this alarm to the nodes even if it is resolved or unassigned or does not meet filter criteria,
					// because the alarm might later become assigned or reopened after Focus Attention receives it and we want it to be shown then.
					// The nodes will be filtered when we change the filter values.
					Nodes?.AddAlarm(alarm);
					if (alarm.ShouldShowEvent(Filter))
					{
						// A filtered alarm reaches the live feed only if it is in progress or
						// assigned to the user. For example, a resolved, unassigned alarm stays in
						// the nodes alone.
						if (alarm.AlarmInfo.State == AlarmState.InProgress || m_guiManager.AlarmManager.IsUserAssignedWithAlarm(alarm.AlarmInfo.Id))
						{
							alarmsToList.Add(alarm);
						}
					}
				}
				AddQueuedAlarmEventsToView_(alarmsToList);
				m_queuedAlarmEvents.Clear();
			}
		}

		private void AddEventToView_(IFocusAttentionEvent focusEvent)
		{
			// Only when there is no focused panel and the diagram is undocked does an event go
			// straight onto the focused panel, bypassing the feed.
			if (FocusedPanel == null && !IsDiagramDocked)
			{
				ShowEventOnFocusedPanel_(focusEvent);
			}
			else
			{
				LiveFeed.AddEvent(focusEvent);
			}
			RefreshThumbnails_();
		}

		private void AddQueuedAlarmEventsToView_(List<IFocusAttentionAlarmEvent> queuedEvents)
		{
			LiveFeed?.AddBatchAlarmEvents(queuedEvents);
			RefreshThumbnails_();
		}

		private void RefreshThumbnails_()
		{
			// Resetting to false first means each call produces a fresh change to true, even when
			// the flag was already true.
			ShouldRefreshThumbnails = false;
			ShouldRefreshThumbnails = true;
		}

		private void FocusedPanelDoubleClickCommandImplementation_()
		{
			// A double-click closes the focused panel only when no zoom mode is selected.
			if(ZoomModeActions.ZoomModeNoneCommand.Selected)
			{
				ClearFocusedPanel();
			}
		}

		private void EndEvent_(IFocusAttentionEvent focusEvent)
		{
			Nodes?.EndEvent(focusEvent);
			LiveFeed?.EndEvent(focusEvent);
			RefreshThumbnails_();
		}

		private void EndEventOnLiveFeed_(IFocusAttentionEvent focusEvent)
		{
			LiveFeed?.EndEvent(focusEvent);
			RefreshThumbnails_();
		}

		private void EndEventOnNodes_(IFocusAttentionEvent focusEvent)
		{
			Nodes?.EndEvent(focusEvent);
			RefreshThumbnails_();
		}

		private void OnChildClosed_(object sender, EventArgs e)
		{
			// Is this called Focus Attention panel due to other context
			if (!(sender is IFocusAttentionCard child))
			{
				return;
			}

			// Remove event from feeds
			if (child.EventDetails is AlarmEvent)
			{
				LiveFeed.RemoveEvent(child.EventDetails);
			}
			else
			{
				EndEvent(child.EventDetails);
				LiveFeed.RemoveEvent(child.EventDetails);
			}

			// If this is the panel on the right side
			if (FocusedPanel != null && child == FocusedPanel)
			{
				ClearFocusedPanel();
				return;
			}

			// If this panel is on the left side, i.e. a card in the live feed
			child.Closed -= OnChildClosed_;
			child.RegisterWithTracker = false;
			child.Dispose();
		}

		private void ShowSettings_()
		{
			var settings = new FocusAttentionOptions();
			// The dialog is disposed once the modal call returns.
			DialogManager.ShowModal(settings);
			settings.Dispose();
		}

		private void ShowGrid_()
		{
			// When docked, showing the grid just closes the focused panel; when undocked,
			// listeners to ShowGridChanged handle it.
			if (IsDiagramDocked)
			{
				ClearFocusedPanel();
				return;
			}
			ShowGridChanged?.Invoke();
		}

		public static void RecordFocusAttentionEvent(IFocusAttentionEvent focusEvent, DataTrackingActions action)
		{
			if (focusEvent == null)
			{
				return;
			}
			// Always tags the runtime type name; details are added only when not blank. This
			// static method uses GuiManager.Instance rather than an injected manager.
			Dictionary<string, string> tags = new Dictionary<string, string>()
			{
				{ DataTrackingTags.EventType.ToString(), focusEvent.GetType().ToString() }
			};
			if (string.IsNullOrWhiteSpace(focusEvent.Details) == false)
			{
				tags.Add(DataTrackingTags.EventDetails.ToString(), focusEvent.Details);
			}
			GuiManager.Instance.DataTrackingFacade?.RecordEvent(action, tags, DataTrackingCategories.FocusAttention);
		}

		public void Dispose()
		{
			m_guiManager.DataTrackingFacade?.RecordEvent(DataTrackingActions.FocusAttentionStateClosed, DataTrackingCategories.FocusAttention);
			// Clearing the filter first releases the view model's hold on it before the panels,
			// feed and nodes are disposed.
			Filter = null; //unhook from filters
			m_imagePanelFactory?.Dispose();
			FocusedPanel?.Close();
			FocusedPanel?.Dispose();
			LiveFeed?.Dispose();
			m_nodes.StartedLoading -= Nodes_StartedLoading_;
			m_nodes.FinishedLoading -= Nodes_FinishedLoading_;
			m_nodes?.Dispose();
			m_spamFilter?.Dispose();
			ZoomModeActions?.Dispose();
			m_queuedAlarmEvents?.Clear();
			m_queuedAlarmEvents = null;
			m_guiManager = null;
		}

		private IFocusAttentionCard ShowEventOnFocusedPanel_(IFocusAttentionEvent value, bool isSidebarCard = true)
		{
			//STOP showing the previous event, and remove it from the tracker and register with new event
			if (FocusedPanel != null)
			{
				FocusedPanel.RegisterWithTracker = false;
				FocusedPanel.Closed -= OnChildClosed_;
				FocusedPanel?.Close();
				FocusedPanel?.Dispose();
				// Writing the field directly avoids raising FocusedPanelChanged for an
				// intermediate null; the property set below raises it once for the new panel.
				m_focusedPanel = null;
			}

			// The panel gets a clone, so it works on its own copy of the event; it also takes the
			// tab's current active state.
			FocusedPanel = m_imagePanelFactory.CreatePanel(value.Clone(), m_isActive, isSidebarCard);
			FocusedPanel.RegisterWithTracker = true;
			return FocusedPanel;
		}

		#region IFocusAttentionEventObserver

		public void OnNext(IFocusAttentionEvent focusEvent)
		{
			var focusedCard = ShowEventOnFocusedPanel_(focusEvent, false);
			// An EmptyEvent is logged as a return to live and is not replayed; any other event is
			// replayed on the new card and logged as a selection.
			if (focusEvent is EmptyEvent)
			{
				RecordFocusAttentionEvent(focusEvent, DataTrackingActions.FocusAttentionLockLive);
				return;
			}
			focusedCard?.ReplayFocusedEvent();
			RecordFocusAttentionEvent(focusEvent, DataTrackingActions.FocusAttentionSelectEvent);
		}

		/// <summary>
		/// Errors from the live feed are ignored.
		/// </summary>
		public void OnError(Exception error)
		{
			
		}

		/// <summary>
		/// Completion of the live feed is ignored.
		/// </summary>
		public void OnCompleted()
		{
			
		}
		#endregion
	}

	/// <summary>
	/// Splits a sequence into lists of at most 51 elements.
	/// </summary>
	public static class EnumerableExtensions
	{
		public static IEnumerable<IEnumerable<T>> SplitGroup<T>(this IEnumerable<T> enumerable)
		{
			// Each chunk is a new list, produced lazily. For example, 120 items yield chunks of
			// 51, 51 and 18, and an empty input yields nothing.
			var list = new List<T>(51);
			foreach (var item in enumerable)
			{
				list.Add(item);
				if (list.Count == 51)
				{
					yield return list;
					list = new List<T>(51);
				}
			}

			if (list.Count != 0)
			{
				yield return list;
			}
		}
	}
}
