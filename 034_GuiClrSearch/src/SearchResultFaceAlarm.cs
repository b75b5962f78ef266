/*
 * Alarm search result for face-match alarms: it keeps the trigger's face id and long description
 * and loads the watch-list reference image on demand through the GUI manager.
 */
using System;

using GuiClr.App;

namespace GuiClr.Search
{
    public class SearchResultFaceAlarm : SearchResultAlarm
    {
        private IGuiManager m_guiManager;
        private byte[] m_referenceImage;
        private FaceGid m_faceGid;

        // Face anomaly search result will contain reference image
        public SearchResultFaceAlarm(AlarmGid alarmId, AlarmGid rootAlarmId, ServerGid serverGid, string alarmName, 
            string message, string note, string userName, IEventDeviceFaceMatchStart triggerEvent, DateTime time, IGuiManager guiManager)
            : base(alarmId, rootAlarmId, serverGid, alarmName, message, note, userName, triggerEvent, time)
        {
            // A null manager falls back to the GuiManager.Instance singleton.
            m_guiManager = guiManager ?? GuiManager.Instance;

            m_faceGid = triggerEvent.FaceGid;
            LongDescription = triggerEvent.LongDescription;
        }

        public string LongDescription { get; }

        public byte[] ReferenceImage 
        {
            get
            {
                // An empty array counts as missing too; outside the FaceWatch application no
                // request is made, and the getter keeps returning null or empty.
                if (m_referenceImage == null || m_referenceImage.Length == 0)
                {
                    if (m_guiManager.ApplicationType == ApplicationType.FaceWatch)
                    {
                        // The image comes back through the callback, so this read can still return
                        // the missing value; each read while it is missing sends another request.
                        m_guiManager.FaceWatchListManager.GetFaceWatchListImage(m_faceGid, OnGetFaceWatchListImageResponse_);
                    }
                }

                return m_referenceImage;
            }
            private set 
            {
                SetValue_(ref m_referenceImage, value, "ReferenceImage");
            }
        }

        // Change event handlers
        private void OnGetFaceWatchListImageResponse_(EagleClr.Error error, byte[] referenceImage)
        {
            // On any other error the field stays unset, so the next read asks again.
            if (error == EagleClr.Error.Success)
            {
                ReferenceImage = referenceImage;
            }
        }
    }
}
