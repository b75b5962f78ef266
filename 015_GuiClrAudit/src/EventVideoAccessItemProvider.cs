/*
 * Supplies pages of video access events from an EventAuditVC. It mirrors that object's event count
 * and forwards its change notices as ItemsChanged. Every fetched event is attached to the observer
 * given to the constructor before the page is returned. Dispose unhooks from the EventAuditVC
 * without disposing it, and after that FetchRange returns only empty lists.
 */
namespace GuiClr.Audit
{
    using System.Collections.Generic;
    using GuiClr.App;
    using GuiClr.Collections;
    using GuiClr;
    using System;

    public class EventVideoAccessItemProvider : ProxyBase, IItemsProvider<VideoAccessEvent>
    {
        private int m_count;
        private EventAuditVC m_eventVC;
        private IObserver m_eventObserver;

        public EventVideoAccessItemProvider(EventAuditVC eventVC, IObserver eventObserver)
        {
            m_eventVC = eventVC;
            m_eventVC.EventCountChanged += OnEventCountChanged_;
            m_eventVC.ViewedEventsChanged += OnViewedEventsChanged_;
            m_eventObserver = eventObserver;
        }

        public event VoidHandler ItemsChanged;

        public int Count
        {
            get { return m_count; }

            set { SetValue_(ref m_count, value, () => Count); }
        }

        private void OnViewedEventsChanged_()
        {
            if (ItemsChanged != null)
            {
                ItemsChanged();
            }
        }

        private void OnEventCountChanged_()
        {
            // The source count is unsigned while Count is an int, so the value is cast before it
            // is stored and announced.
            Count = (int)m_eventVC.EventCount;

            if (ItemsChanged != null)
            {
                ItemsChanged();
            }
        }

        public IList<VideoAccessEvent> FetchRange(int startIndex, int itemCount)
        {
            if (m_eventVC != null)
            {
                // The end index is inclusive: startIndex 20 with itemCount 20 asks for events 20
                // through 39.
                List<VideoAccessEvent> videoAccessEvents = m_eventVC.GetVideoEvents((uint)startIndex, (uint)(startIndex + itemCount - 1));

                videoAccessEvents.ForEach(x => { x.Attach(m_eventObserver); });

                return videoAccessEvents;
            }

            // This empty result is only reached once Dispose has cleared the EventAuditVC
            // reference.
            return new List<VideoAccessEvent>();
        }

        public void Dispose()
        {
            if (m_eventVC != null)
            {
                m_eventVC.EventCountChanged -= OnEventCountChanged_;
                m_eventVC.ViewedEventsChanged -= OnViewedEventsChanged_;
                m_eventVC = null;
            }
        }
    }
}
