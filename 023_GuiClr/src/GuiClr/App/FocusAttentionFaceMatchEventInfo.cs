/*
 * Extends the common event record with face-match details: the reference face, its region, two
 * descriptions, an object id and a start time. The constructor forwards the shared values to the
 * base and stores the rest. Dispose runs this class's empty hook and then the base's.
 */
namespace GuiClr.App
{
    public class FocusAttentionFaceMatchEventInfo : FocusAttentionEventInfo, System.IDisposable
    {
        private FaceGid m_referenceFaceGid;

        /// <summary>
        /// Kept by reference; this class does not dispose the region, even though IRoiGeometry
        /// implementations such as BaseRoiGeometry are disposable.
        /// </summary>
        private IRoiGeometry m_normalizedFaceRoi;

        private string m_longDescription;

        private string m_shortDescription;

        private uint m_objectId;

        private System.DateTime m_startTime;

        /// <summary>
        /// startTime precedes eventTime in this signature, and only eventTime goes to the base, so
        /// StartTime and EventTime are separate values that are never checked against each other.
        /// </summary>
        public FocusAttentionFaceMatchEventInfo(ulong eventId, ulong linkingEventId, System.Collections.Generic.IEnumerable<DeviceGid> deviceGids, EventTypeEnum eventType, System.DateTime startTime, System.DateTime eventTime, string eventName, string longDescription, string shortDescription, uint objectId, FaceGid referenceFaceGid, IRoiGeometry normalizedFaceRoi)
            : base(eventId, linkingEventId, deviceGids, eventType, eventTime, eventName)
        {
            m_referenceFaceGid = referenceFaceGid;
            m_normalizedFaceRoi = normalizedFaceRoi;
            m_longDescription = longDescription;
            m_shortDescription = shortDescription;
            m_objectId = objectId;
            m_startTime = startTime;
        }

        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

        public virtual FaceGid ReferenceFaceGid
        {
            get
            {
                return m_referenceFaceGid;
            }
        }

        public virtual IRoiGeometry NormalizedFaceRoi
        {
            get
            {
                return m_normalizedFaceRoi;
            }
        }

        public virtual string LongDescription
        {
            get
            {
                return m_longDescription;
            }
        }

        public virtual string ShortDescription
        {
            get
            {
                return m_shortDescription;
            }
        }

        public virtual uint ObjectId
        {
            get
            {
                return m_objectId;
            }
        }

        public virtual System.DateTime StartTime
        {
            get
            {
                return m_startTime;
            }
        }

        /// <summary>
        /// The finally blocks make the base cleanup run even if this class's hook throws, and they
        /// pass the same flag through.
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
