/*
 * Card for a face alarm event. It wraps the event's alarm info in an alert object that supplies
 * the title and acknowledgement, and sets AlarmGid so the base card adds the alarm's cameras to
 * replay, bookmark, send and export. EndEvent closes and then disposes the card; disposal releases
 * the alert before the base cleanup runs.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using GuiClr.Commands;
using GuiClr.ViewWindow.FocusAttention.Events;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;

namespace GuiClr.ViewWindow.FocusAttention
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
    public class FocusAttentionFaceAlarmCard : FocusAttentionFaceCard, IFocusAttentionAlarmCard
    {
        private ArmedPanelAlertAlarm m_alert;
        private bool m_canManuallyAcknowledge;
        private bool m_disposed;

        public FocusAttentionFaceAlarmCard(
            FaceAlarmEvent faceAlarmEvent,
            IFaceWatchListManager faceWatchListManager,
            GuiManager guiManager,
            IRoiImageRequestorFactory roiImageRequestorFactory)
            : base(faceAlarmEvent, faceWatchListManager, guiManager, roiImageRequestorFactory)
        {
            m_alert = new ArmedPanelAlertAlarm(faceAlarmEvent.AlarmInfo);

            // True when the acknowledge mode includes the ManualAck bit, even if other bits are
            // also set.
            CanManuallyAcknowledge = (m_alert.AcknowledgeMode & ArmedPanelAlertAcknowledgeMode.ManualAck) == 
                                      ArmedPanelAlertAcknowledgeMode.ManualAck;
            // Setting AlarmGid makes GetAssociatedDevices_ include the alarm's cameras.
            AlarmGid = faceAlarmEvent.AlarmInfo.Id;

            AcknowledgeCommand = new Command(Acknowledge_); 
        }

        public override bool HasAlarm
        {
            get { return true; }
        }

        public bool HasMultipleDevices
        {
            get { return false; }
        }

        public bool CanManuallyAcknowledge
        {
            get { return m_canManuallyAcknowledge; }
            set { SetValue_(ref m_canManuallyAcknowledge, value); }
        }

        public string Title
        {
            get { return m_alert.Title; }
        }

        public ICommand AcknowledgeCommand { get; private set; }

        private void Acknowledge_()
        {
            // The alert is null after disposal, so acknowledging then does nothing.
            m_alert?.Acknowledge();
        }

        public void EndEvent()
        {
            // Close runs first so Closed listeners and the feed highlight are handled while the
            // card is still intact.
            Close();
            Dispose();
        }

        protected override void Dispose_(bool disposing)
        {
            // This class keeps its own flag, so the alert is disposed once; base.Dispose_ is
            // reached only on the first call and has its own guard.
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                m_alert?.Dispose();
            }

            m_alert = null;
            m_disposed = true;

            base.Dispose_(disposing);
        }
    }
}
