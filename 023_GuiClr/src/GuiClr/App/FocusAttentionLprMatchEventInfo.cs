/*
 * Adds licence-plate match details to the common event record: the reference plate text, the
 * watch-list name and the plate's region, which is held as a Rect value rather than an
 * IRoiGeometry.
 */
namespace GuiClr.App
{
    public class FocusAttentionLprMatchEventInfo : FocusAttentionEventInfo, System.IDisposable
    {
        /// <summary>
        /// Rect is a struct, so the stored value is a copy, and later changes to the caller's Rect
        /// do not affect it; unlike the other event infos, this one has no start time or object id.
        /// </summary>
        private global::System.Windows.Rect m_normalizedPlateRoi;

        private string m_referencePlateString;

        private string m_watchListName;

        /// <summary>
        /// The shared values go to the base; the plate text and watch-list name are stored as
        /// given, null included.
        /// </summary>
        public FocusAttentionLprMatchEventInfo(ulong eventId, ulong linkingEventId, System.Collections.Generic.IEnumerable<DeviceGid> deviceGids, EventTypeEnum eventType, System.DateTime eventTime, string eventName, string referencePlateString, string watchListName, global::System.Windows.Rect normalizedPlateRoi)
            : base(eventId, linkingEventId, deviceGids, eventType, eventTime, eventName)
        {
            m_normalizedPlateRoi = normalizedPlateRoi;
            m_referencePlateString = referencePlateString;
            m_watchListName = watchListName;
        }

        private void OnDispose()
        {
        }

        private void OnFinalize()
        {
        }

        public virtual string ReferencePlateString
        {
            get
            {
                return m_referencePlateString;
            }
        }

        public virtual string WatchListName
        {
            get
            {
                return m_watchListName;
            }
        }

        public virtual global::System.Windows.Rect NormalizedPlateRoi
        {
            get
            {
                return m_normalizedPlateRoi;
            }
        }

        /// <summary>
        /// Same chain as the sibling event infos: this class's empty hook first, then the base in
        /// finally.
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
