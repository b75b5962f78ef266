using System;
using GuiClr.App;

namespace GuiClr.Audit
{
    /// <summary>
    /// One recording-access event found by EventAuditVC: the camera and the recorded span that was
    /// viewed. Ticking it (IsChecked) notifies the attached observer.
    /// </summary>
    public class VideoAccessEvent : ProxyBase, IObservable
    {
        private IObserver m_observer;
        private bool m_isChecked;

        public VideoAccessEvent(DeviceGid deviceId, DateTime startTime, DateTime endTime)
        {
            DeviceId = deviceId;
            StartTime = startTime;
            EndTime = endTime;
        }

        public DeviceGid DeviceId { get; private set; }
        public DateTime StartTime { get; private set; }
        public DateTime EndTime { get; private set; }

        public bool IsChecked
        {
            get { return m_isChecked; }
            set
            {
                if (SetValue_(ref m_isChecked, value, () => IsChecked))
                    Notify();
            }
        }

        public void Attach(IObserver observer)
        {
            m_observer = observer;
        }

        public void Notify()
        {
            if (m_observer != null)
                m_observer.Update();
        }

        public void Detach()
        {
            m_observer = null;
        }
    }
}
