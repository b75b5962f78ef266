/*
 * Adds a start time, an end time and an object id to the common event record.
 */
namespace GuiClr.App
{
    public class FocusAttentionObjectEventInfo : FocusAttentionEventInfo, System.IDisposable
    {
        private System.DateTime m_startTime;

        private System.DateTime m_endTime;

        private uint m_objectId;

        /// <summary>
        /// Takes eventType before deviceGids, the reverse of the base constructor, and swaps them
        /// back when forwarding, so callers must follow this signature's order. Only eventTime
        /// reaches the base, and startTime, eventTime and endTime are never checked for order.
        /// </summary>
        public FocusAttentionObjectEventInfo(ulong eventId, ulong linkingEventId, EventTypeEnum eventType, System.Collections.Generic.IEnumerable<DeviceGid> deviceGids, string eventName, System.DateTime startTime, System.DateTime eventTime, System.DateTime endTime, uint objectId)
            : base(eventId, linkingEventId, deviceGids, eventType, eventTime, eventName)
        {
            m_startTime = startTime;
            m_endTime = endTime;
            m_objectId = objectId;
        }

        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

        public virtual System.DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
        }

        public virtual System.DateTime EndTime
        {
            get
            {
                return m_endTime;
            }
        }

        public virtual uint ObjectId
        {
            get
            {
                return m_objectId;
            }
        }

        /// <summary>
        /// Runs this class's empty hook and then, in finally, the base Dispose with the same flag.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    OnDispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    OnFinalize();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
