/*
 * Tears down a notification manager that listens to a rule-action view control and an alarm view
 * control. Destruct_ detaches its handlers from both, clears the rule-action handle and disposes
 * the sound player. Dispose then frees the native object and both handles. Alarm changes go to
 * UpdateAlarmInfo_, and an active alarm becomes an image-panel alert when it belongs to the active
 * rule set.
 */
using System;
using System.Windows.Forms;


using GuiClr.Base;
using GuiClr.Timeline;
using GuiClr.Alarms;
using GuiClr.ImagePanel;
using GuiClr.Utils;

#region Event types

using CapturedTextType = GuiClr.Timeline.Events.CapturedTextEvent;
using CameraEventType = GuiClr.Timeline.Events.CameraEvent;
using MiscEventType = GuiClr.Timeline.Events.MiscEvent;
using EventType = GuiClr.Timeline.Events.BaseEvent;

#endregion

using Eagle;
using NativeHandles;
using System.Windows.Forms.Design;

namespace GuiClr.ViewWindow
{
    using GuiClr.Forms;
    using GuiClr.Setup;

    using global::Alarms;


    public partial class UserNotificationManager : IDisposable
    {
        private unsafe void Destruct_()
        {
            #region RuleActionVC

            // Handlers must be detached before Clear below. Clear empties the handle, and
            // op_MemberSelection would then return null.
            m_pRuleActionVC.op_MemberSelection().OpenLiveStreams -= OnOpenLiveStreams_;
            m_pRuleActionVC.op_MemberSelection().SystemEvent -= HandleNewEvent_;
            m_pRuleActionVC.op_MemberSelection().ShowEventMsg -= OnShowEventMsg_;
            m_pRuleActionVC.op_MemberSelection().PlaySoundA -= OnPlaySound_;

            // Dispose later calls Dispose on the same handle, which runs Clear again. That second
            // Clear finds the handle empty and does nothing.
            m_pRuleActionVC.Clear();

            #endregion

            #region AlarmVC
            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged -= OnAlarmInfoChanged_;
            m_pAlarmVC.op_MemberSelection().AlarmConfigChanged -= OnAlarmConfigChanged_;
            #endregion

            #region m_soundPlayer

            // Nulling the field makes a repeated Destruct_ skip the player.
            if (null != m_soundPlayer)
            {
                m_soundPlayer.Dispose();
                m_soundPlayer = null;
            }

            #endregion
        }

        #region Native event handlers
        /// <summary>
        /// A shown message takes the same path as a plain system event, passing the overriding text
        /// along.
        /// </summary>
        private unsafe void OnShowEventMsg_(NativeEvent* pEvent, NativeUtf8String* overridingMessage)
        {
            HandleNewEvent_(pEvent, overridingMessage);
        }

        /// <summary>
        /// The server id is ignored, so alarm info from every server is handled alike.
        /// </summary>
        private unsafe void OnAlarmInfoChanged_(Uuid* serverId, AlarmInfo* pAlarmInfo)
        {
            UpdateAlarmInfo_(pAlarmInfo);
        }

        private unsafe void ProcessActiveAlarm_(AlarmInfo* pAlarmInfo, AlarmConfig* pAlarmConfig)
        {
            // Skipped when either alarm record is empty, when there is no main window, or when the
            // main window is not processing alerts.
            if (!(NativeMethods.IsAlarmInfoEmpty(pAlarmInfo) || NativeMethods.IsAlarmConfigEmpty(pAlarmConfig) || GuiManager.Instance.MainWindow == null || !GuiManager.Instance.MainWindow.ProcessAlerts))
            {
                // We should only process alarm configs that would be activated by our active rule set.
                if (NativeMethods.IsInActiveRuleSet(NativeMethods.GetRuleSetId(pAlarmConfig)))
                {
                    var alarmVC = new AlarmViewRef(m_pAlarmVC);
                    {
                        var pAlert = new ImagePanelAlertAlarm(alarmVC, pAlarmInfo, pAlarmConfig);
                        {
                            // The alert is handed to the shared image-panel alert manager, which
                            // takes it from here.
                            ImagePanelAlertManager.Instance.AddAlert(pAlert);
                        }
                    }
                }
            }
        }
        #endregion

        #region GuiManager

        /// <summary>
        /// A raw pointer owned by m_pNativeImpl. It must not be used once that handle has been
        /// disposed.
        /// </summary>
        unsafe private UserNotificationManagerNativeImpl* NativeImpl
        {
            get { return m_pNativeImpl.GetRef(); }
        }
        #endregion

        public bool ShowPopups { get { return m_bShowPopups; } set { m_bShowPopups = value; } }
        protected bool m_bShowPopups = false;
        private readonly RuleActionHandle m_pRuleActionVC;
        private readonly AlarmViewRef m_pAlarmVC;

        private LicensePlateMatchForm m_pLicensePlateMatchForm = null;
        private readonly UserNotificationHandle m_pNativeImpl = new UserNotificationHandle();


        /// <summary>
        /// Privacy events get no notification, signalled by null. Every other event gets an error
        /// dialog. Subclasses can override this to supply other notification types.
        /// </summary>
        protected virtual unsafe UserNotificationEvent DoCreateEventNotification_(NativeEvent* pEvent)
        {
            if (NativeMethods.IsPrivacyEvent(pEvent))
            {
                return null;
            }
            return new UserNotificationErrorDialog();
        }
        
        /// <summary>
        /// The finalizer runs Dispose(false), which releases nothing here.
        /// </summary>
        ~UserNotificationManager() { Dispose(false); }

        #region Sound

        private System.Media.SoundPlayer m_soundPlayer = null;
        #endregion


        /// <summary>
        /// On the disposing path Destruct_ runs first, while the handles are still valid. The
        /// native object, the alarm handle and the rule-action handle are then disposed in that
        /// order, each inside a finally.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        m_pNativeImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_pAlarmVC.Dispose();
                        }
                        finally
                        {
                            m_pRuleActionVC.Dispose();
                        }
                    }
                }
            }
            else
            {
                // Finalizer path touches no managed handle; each is left to its own finalizer.
            }
        }

        /// <summary>
        /// Finalization is suppressed because everything was already released on the disposing
        /// path.
        /// </summary>
        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }
    }
}
