using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.Configs;
using GuiClr.ImagePanel;
using GuiClr.ImagePanel.FocusAttention;
using GuiClr.ViewWindow.FocusAttention.Events;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    /// <summary>
    /// Focus attention focused panel
    /// </summary>
    public class FocusAttentionLiveFeed : IFocusAttentionLiveFeed, IObservable<IFocusAttentionEvent>, IDisposable
    {
        private IObserver<IFocusAttentionEvent> m_observer;
        private IFocusAttentionImagePanelFactory m_imagePanelFactory;

        /// <summary>
        /// The cap is read from configuration once when the feed is created; later config changes
        /// do not affect an existing feed.
        /// </summary>
        private readonly int k_livefeedCap = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.MaximumFoaLiveFeed);
        private bool m_isActive = true;


        public FocusAttentionLiveFeed(IFocusAttentionImagePanelFactory imagePanelFactory)
        {
            m_isActive = true;
            Items = new ObservableCollection<IFocusAttentionCard>();
            m_imagePanelFactory = imagePanelFactory;
        }

        public ObservableCollection<IFocusAttentionCard> Items { get; }

        /// <summary>
        /// Add a new event to Items.
        /// The new event will be appended/inserted at the beginning of the collection,
        /// so the latest events appear in the beginning (left -> right).
        /// </summary>
        /// <param name="focusEvent">The new event.</param>
        public void AddEvent(IFocusAttentionEvent focusEvent)
        {
            // A similar card already in the feed is updated in place, so no new card is created
            // and the cap is not checked.
            if (TryReplaceSimilarEvent_(focusEvent))
            {
                return;
            }
            // Room is made before inserting, so the count stays at most the cap; the dropped card
            // is the last one, which is the oldest or lowest in order.
            RemoveLastEventIfReachedCap_();

            var imagePanel = m_imagePanelFactory.CreatePanel(focusEvent, m_isActive, true);
            imagePanel.IsInFeedMode = true;
            // Non-alarm cards go after the leading run of active alarms, so active alarms always
            // stay first.
            var indexToInserte = GetEventIndexToInsert_(imagePanel);
            Items.Insert(indexToInserte, imagePanel);
        }

        /// <summary>
        /// Adds a list of alarm events to the end of Items.
        /// If number of alarm events is larger than k_livefeedCap, following alarms are disposed.
        /// </summary>
        /// <param name="alarmEvents">list of alarm events.</param>
        public void AddBatchAlarmEvents(List<IFocusAttentionAlarmEvent> alarmEvents)
        {
            // Alarms are appended in ascending Priority value, and at most the cap are turned into
            // cards; with a cap of 20 and 25 alarms, the last 5 in that order are disposed below.
            foreach (var foaEvent in alarmEvents.OrderBy(a => a.AlarmInfo.Priority).Take(k_livefeedCap))
            {
                var imagePanel = m_imagePanelFactory.CreatePanel(foaEvent, m_isActive, true);
                imagePanel.IsInFeedMode = true;
                Items.Add(imagePanel);
            }

            // The ordering is recomputed for each index; it must match the order used above so
            // that exactly the events not shown are disposed.
            for (var i = k_livefeedCap; i < alarmEvents.Count; i++)
            {
                alarmEvents.OrderBy(a => a.AlarmInfo.Priority).ElementAt(i).Dispose();
            }
        }

        /// <summary>
        /// Removes an event from the collection.
        /// </summary>
        /// <param name="closingPanel">The closing panel which had the event.</param>
        public void RemoveEvent(IFocusAttentionEvent closingPanel)
        {
            var eventToRemove = Items.FirstOrDefault(item => item.EventDetails.Id == closingPanel?.Id);
            if (eventToRemove != null)
            {
                Items.Remove(eventToRemove);
                eventToRemove.Dispose();
            }
        }

        /// <summary>
        /// Removes the alarm.
        /// </summary>
        /// <param name="closingAlarm">The alarm that needs to be removed.</param>
        public void RemoveAlarm(IAlarmInfo closingAlarm)
        {
            // Cards whose event is not an alarm yield a null id and so do not match.
            var alarmEventToRemove = Items.FirstOrDefault(item => (item?.EventDetails?.Id != null) && (Gid) (item?.EventDetails as IFocusAttentionAlarmEvent)?.AlarmInfo.Id == (Gid)closingAlarm.Id);
            if (alarmEventToRemove != null)
            {
                Items.Remove(alarmEventToRemove);
                alarmEventToRemove.Dispose();
            }
        }

        /// <summary>
        /// Ends the alarm on its panel, adding an alert decorator if the user owns the active alarm.
        /// </summary>
        /// <param name="alarm">The alarm that ended.</param>
        public void EndAlarm(IAlarmInfo alarm)
        {
            var panelToReplace = Items.OfType<IFocusAttentionAlarmCard>()
                .FirstOrDefault(item => (item?.EventDetails?.Id != null) && (Gid)(item?.EventDetails as AlarmEvent)?.AlarmInfo.Id == (Gid)alarm.Id);

            if (panelToReplace == null)
            {
                return;
            }

            // Open alarms, or in-progress alarms last handled by the current user, keep an alert
            // decorator after they end so the user can still act on them.
            if (DoesUserOwnAnActiveAlarm_(alarm))
            {

                if (panelToReplace is FocusAttentionImagePanel imagePanel && !imagePanel.Decorators.OfType<IAlertDecorator>().Any())
                {
                    var alertPanel = new AlertPanel(new ArmedPanelAlertAlarm(alarm), imagePanel);
                    imagePanel.Decorators.Add(alertPanel);
                    imagePanel.AlarmGid = alarm.Id;
                    imagePanel.HasAlarm = true;
                }
            }

            // The card is ended whether or not a decorator was added.
            panelToReplace.EndEvent();
        }

        /// <summary>
        /// Ends the event.
        /// </summary>
        /// <param name="focusAttentionEvent"> The event that ended.</param>
        public void EndEvent(IFocusAttentionEvent focusAttentionEvent)
        {
            var panelToReplace = Items.FirstOrDefault(item => item.EventDetails.Id != null && item.EventDetails.Id.Equals(focusAttentionEvent.Id));

            if (panelToReplace != null)
            {
                // Only the end time is copied; the card keeps its existing event object.
                panelToReplace.EventDetails.EndTime = focusAttentionEvent.EndTime;
            }
        }

        /// <summary>
        /// Replaces an alarm event. <para/>
        /// Or an event of the same device and type.
        /// </summary>
        /// <param name="eventDetail"> The event to find and repalce. </param>
        /// <returns></returns>
        private bool TryReplaceSimilarEvent_(IFocusAttentionEvent eventDetail)
        {
            switch (eventDetail)
            {
                case IFocusAttentionAlarmEvent alarmEvent:
                {
                    // An update for an alarm already shown reuses that card and moves it to the
                    // alarm-ordered position instead of adding a new one.
                    var alarmToReplace = Items.FirstOrDefault(item => item.AlarmGid == alarmEvent.AlarmInfo.Id);
                    if (alarmToReplace != null)
                    {
                        Items.Remove(alarmToReplace);

                        // A face alarm card keeps its face event when the update is a plain alarm,
                        // since the card depends on face match data.
                        if (!(alarmToReplace is FocusAttentionFaceAlarmCard && !(alarmEvent is FaceAlarmEvent)))
                        {
                            alarmToReplace.EventDetails?.Dispose();
                            alarmToReplace.EventDetails = eventDetail.Clone();
                        }

                        // The index is computed after the card is removed and its details are
                        // updated, so an active alarm goes to 0 and others go after the active alarms.
                        var insertIndex = GetEventIndexToInsert_(alarmToReplace);
                        Items.Insert(insertIndex, alarmToReplace);
                        return true;
                    }

                    return false;
                }
                case IFocusAttentionObjectEvent objectEvent:
                {
                    // Object events compare against all cards of the same device and event type,
                    // not only the first seven.
                    var existingCards = Items.Where(p => (Gid)p.EventDetails.DeviceId == (Gid)eventDetail.DeviceId && p.EventDetails.GetType() == eventDetail.GetType());

                    var cardToReplace = existingCards.OrderBy(p => p.EventDetails.EventTime).FirstOrDefault();
                    var matchingCard = existingCards.FirstOrDefault(p => p.EventDetails is IFocusAttentionObjectEvent cardObjectEvent
                                                                         && cardObjectEvent.ObjectId == objectEvent.ObjectId);
                    if (matchingCard != null)
                    {
                        if (eventDetail.Priority >= matchingCard.EventDetails.Priority)
                        {
                            matchingCard.EventDetails.Dispose();
                            matchingCard.EventDetails = eventDetail.Clone();
                        }
                        return true;
                    }
                    // No card holds this object, so a different object on the same device is
                    // always added as a new card; once two such cards exist the oldest is removed
                    // first, so a device keeps at most two of them.
                    if (cardToReplace != null)
                    {
                        if (existingCards.Count() >= 2)
                        {
                            RemoveEvent(cardToReplace.EventDetails);
                        }

                        // The different object is then added as a new card.
                        return false;
                    }

                    break;
                }
                // A face match is dropped when a face alarm card for the same reference face is
                // already shown; otherwise it is added as a new card.
                case FaceMatchEvent faceMatchEvent:
                    var faceMatchCardFromLiveFeed = GetCardWithReferenceFace_<FocusAttentionFaceAlarmCard>(faceMatchEvent.ReferenceFaceGid);
                    return faceMatchCardFromLiveFeed != null;
                case LprMatchEvent lprMatchEvent:
                case FacetEvent facetEvent:
                    return false;
            }

            // Only the first seven cards are searched, so an older card of the same device and
            // type further back does not absorb the event.
            var replaceableItem = Items.Take(7).FirstOrDefault(item => item.EventDetails.DeviceId != null && eventDetail?.DeviceId != null &&
                                                                           (Gid)item.EventDetails.DeviceId == eventDetail.DeviceId && item.EventDetails.GetType() == eventDetail.GetType());

            if (replaceableItem != null)
            {
                // A lower-priority event is swallowed: true is still returned, so no card is added
                // and the existing details stay.
                if (eventDetail.Priority >= replaceableItem.EventDetails.Priority)
                {
                    replaceableItem.EventDetails.Dispose();
                    replaceableItem.EventDetails = eventDetail.Clone();

                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Find the card with the given reference face gid.
        /// </summary>
        /// <param name="faceGid"> The reference faceGid in faceMatch event.</param>
        /// <returns></returns>
        private IFocusAttentionCard GetCardWithReferenceFace_<TCard>(FaceGid faceGid)
        {
            return Items.FirstOrDefault(focusAttentionCard =>
            {
                if (focusAttentionCard is TCard)
                {
                    if (focusAttentionCard.EventDetails is IFocusAttentionFaceMatchEvent faceMatch)
                    {
                        return ((Gid)faceMatch.ReferenceFaceGid).Equals(faceGid);
                    }
                }

                return false;
            });
        }

        private bool DoesUserOwnAnActiveAlarm_(IAlarmInfo alarmInfo)
        {
            switch (alarmInfo.State)
            {
                case AlarmState.Open:
                    return true;
                case AlarmState.InProgress:
                    // The user id is looked up in the alarm's cluster, so ownership is checked per
                    // cluster.
                    var currentUserId = GuiManager.Instance.PermissionsManager.GetUserId(((Gid)alarmInfo.Id).ToClusterGid);
                    return currentUserId != null && currentUserId == alarmInfo.LastUserId;
                default:
                    return false;
            }
        }

        private void RemoveLastEventIfReachedCap_()
        {
            if (Items.Count >= k_livefeedCap)
            {
                var lastEventCard = Items.Last();
                Items.RemoveAt(Items.Count - 1);
                lastEventCard.Dispose();
            }
        }

        private int GetEventIndexToInsert_(IFocusAttentionCard imagePanelFoa)
        {
            lock (new object())
            {
                var index = 0;

                // An active alarm card always goes to the front, ahead of other active alarms.
                if (imagePanelFoa.HasAlarm && imagePanelFoa.EventDetails is IFocusAttentionAlarmEvent alarmEvent && alarmEvent.IsActive)
                {
                    index = 0;
                }
                else
                {
                    for (var i = 0; i < Items.Count; i++)
                    {
                        // Stops at the first card that is not an active alarm; with two active
                        // alarms first, the index is 2.
                        if (!(Items.ElementAt(i)?.EventDetails is IFocusAttentionAlarmEvent foaEvent && foaEvent.IsActive))
                        {
                            break;
                        }
                        index = i + 1;
                    }
                }
                return index;
            }
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            // Iterates a copy because items are removed from Items inside the loop.
            foreach (var item in Items.ToList())
            {
                Items.Remove(item);
                item.Close();
                item.Dispose();
            }

            m_observer = null;
            m_imagePanelFactory = null;
        }

        #endregion

        public void OnError(Exception error) { }
        public void OnCompleted() { }

        #region Implementation of IObservable<IFocusAttentionEvent>
        public IDisposable Subscribe(IObserver<IFocusAttentionEvent> observer)
        {
            m_observer = observer;
            return new FocusAttentionSubscription(() => { if (m_observer == observer) m_observer = null; });
        }
        #endregion

        /// <summary>
        /// The flag also sets the state given to cards created later by AddEvent and
        /// AddBatchAlarmEvents.
        /// </summary>
        public void SetInactive()
        {
            m_isActive = false;
            foreach (var item in Items)
            {
                item?.SetInactive();
            }
        }

        public void SetActive()
        {
            m_isActive = true;
            foreach (var item in Items)
            {
                item?.SetActive();
            }
        }

    }
}
