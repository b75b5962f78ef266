/*
 * Adds a snapshot region, an object id and a start time to the common event record; the
 * constructor forwards the shared values to the base and keeps the rest.
 */
namespace GuiClr.App
{
    public class FocusAttentionFacetEventInfo : FocusAttentionEventInfo, System.IDisposable
    {
        /// <summary>
        /// Held by reference and not disposed by this class.
        /// </summary>
        private IRoiGeometry m_normalizedSnapshotRoi;

        private uint m_objectId;

        private System.DateTime m_startTime;

        /// <summary>
        /// Only eventTime reaches the base; startTime is stored separately, with no check on the
        /// order of the two times.
        /// </summary>
        public FocusAttentionFacetEventInfo(ulong eventId, ulong linkingEventId, System.Collections.Generic.IEnumerable<DeviceGid> deviceGids, EventTypeEnum eventType, System.DateTime startTime, System.DateTime eventTime, string eventName, uint objectId, IRoiGeometry normalizedSnapshotRoi)
            : base(eventId, linkingEventId, deviceGids, eventType, eventTime, eventName)
        {
            m_normalizedSnapshotRoi = normalizedSnapshotRoi;
            m_objectId = objectId;
            m_startTime = startTime;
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

        public virtual IRoiGeometry NormalizedSnapshotRoi
        {
            get
            {
                return m_normalizedSnapshotRoi;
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
        /// Runs this class's empty hook, then the base Dispose in finally with the same flag, so
        /// the base runs even if the hook throws.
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
