/*
 * Read-only record of the data that every focus-attention event shares. The constructor fills it
 * once, and virtual getters, which subclasses can override, expose the values. The disposal hooks
 * are empty, and subclasses chain their own Dispose into this one.
 */
namespace GuiClr.App
{
    public class FocusAttentionEventInfo : IFocusAttentionEventInfo, System.IDisposable
    {
        private ulong m_eventId;

        private ulong m_linkingEventId;

        private System.DateTime m_eventTime;

        private EventTypeEnum m_eventType;

        /// <summary>
        /// Stored as the caller's reference, not copied, so later changes to that collection show
        /// through DeviceGids; null is accepted.
        /// </summary>
        private System.Collections.Generic.IEnumerable<DeviceGid> m_deviceGids;

        private string m_eventName;

        /// <summary>
        /// Parameter order differs from field order: deviceGids comes before eventType, and
        /// eventTime before eventName. Subclasses must pass their arguments to base in this order.
        /// </summary>
        public FocusAttentionEventInfo(ulong eventId, ulong linkingEventId, System.Collections.Generic.IEnumerable<DeviceGid> deviceGids, EventTypeEnum eventType, System.DateTime eventTime, string eventName)
        {
            m_eventId = eventId;
            m_linkingEventId = linkingEventId;
            m_eventTime = eventTime;
            m_eventType = eventType;
            m_deviceGids = deviceGids;
            m_eventName = eventName;
        }

        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

        public virtual ulong EventId
        {
            get
            {
                return m_eventId;
            }
        }

        public virtual ulong LinkingEventId
        {
            get
            {
                return m_linkingEventId;
            }
        }

        public virtual System.DateTime EventTime
        {
            get
            {
                return m_eventTime;
            }
        }

        public virtual EventTypeEnum EventType
        {
            get
            {
                return m_eventType;
            }
        }

        public virtual System.Collections.Generic.IEnumerable<DeviceGid> DeviceGids
        {
            get
            {
                return m_deviceGids;
            }
        }

        public virtual string EventName
        {
            get
            {
                return m_eventName;
            }
        }

        /// <summary>
        /// Both branches call empty hooks, so disposing releases nothing. The class declares no
        /// finalizer, so the false branch runs only when a caller, such as a subclass override,
        /// passes false.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                OnDispose();
            }
            else
            {
                OnFinalize();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }
    }
}
