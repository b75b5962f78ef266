/*
 * Alarm management setup page whose teardown runs in a fixed order. Destruct_ detaches the page's
 * three handlers from the alarm view control's member selection and empties Controls. The base
 * page is disposed next, and then each child control, the native implementation handle and the
 * view control are disposed explicitly. Nested try/finally blocks make each later stage run even
 * if an earlier one throws.
 */
using System.Windows.Forms;
using System.Drawing;
using GuiClr.Base.Helpers;
using Microsoft.Win32;
using GuiClr.Base;
using GuiClr.Alarms;
using GuiClr.Client.ScheduleMgmt;
using GuiClr.Client.ViewControls;
using GuiClr.Client.SetupWindows;

namespace GuiClr.Client.AlarmMgmt
{
    unsafe partial class AlarmMgmtSetupPage : SetupPage
    {
        public static Image GetImage()
        {
            return ResourceLoader.GetCustomizableBitmap( "Alarms" );
        }

        void Destruct_()
        {
            // These calls must run while m_pAlarmVC is still alive, which is why the view control
            // is disposed only in the final finally block.
            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged -= OnAlarmInfoChanged_;
            m_pAlarmVC.op_MemberSelection().AlarmRemoved -= OnAlarmRemoved_;
            m_pAlarmVC.op_MemberSelection().AlarmConfigChanged -= OnAlarmConfigChanged_;
            // Once Controls is cleared, base.Dispose no longer disposes these children, so the
            // finally block in Dispose disposes each of them itself.
            Controls.Clear();
        }

        private unsafe AlarmMgmtSetupPageNativeImpl* NativeImpl
        {
            // Hands out the raw pointer held by m_pNativeImpl; it must not be used after Dispose
            // has released that handle.
            get{ return m_pNativeImpl.GetRef(); }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose( true );
                    }
                    finally
                    {
                        m_pNativeImpl.Dispose();
                        m_removeButton.Dispose();
                        m_editButton.Dispose();
                        m_addButton.Dispose();
                        m_propertiesPanel.Dispose();
                        m_propertiesLabel.Dispose();
                        m_nameLabel.Dispose();
                        m_infoPanel.Dispose();
                        m_spinner.Dispose();
                        m_alarmList.Dispose();
                        m_alarmListLabel.Dispose();
                        m_pAlarmVC.Dispose();
                    }
                }
            }
            else
            {
                // The finalizer path touches only the base class, since other managed objects may
                // already have been finalized.
                base.Dispose( false );
            }
        }

        private readonly NativeHandles.AlarmViewRef m_pAlarmVC;
        private UserMgmtVC m_pUserMgmtVC;
        private ScheduleVC m_pScheduleVC;
        private readonly Label m_alarmListLabel;
        private readonly Base.Controls.ListView< AlarmListItem > m_alarmList;
        private readonly Base.Controls.SpinnerLabel m_spinner;
        private readonly Panel m_infoPanel;
        private readonly Base.Controls.Label m_nameLabel;
        private readonly Base.Controls.Label m_propertiesLabel;
        private readonly Panel m_propertiesPanel;
        private readonly Base.Controls.Button m_addButton;
        private readonly Base.Controls.Button m_editButton;
        private readonly Base.Controls.Button m_removeButton;
        private readonly NativeHandles.AlarmMgmtNativeHandle m_pNativeImpl;
    }
}
