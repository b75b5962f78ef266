using System.Windows.Forms;
using GuiClr.Alarms;
using GuiClr.App;
using GuiClr.Client.ScheduleMgmt;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.AlarmMgmt
{
    /// <summary>
    /// The page's construction half, which no file held: the page is opened for the setup panel's
    /// selection (SetupPageInfo makes it with that Gid), makes the VCs and controls its fields name
    /// and its Dispose releases, and attaches the three alarm handlers its Destruct_ detaches.
    /// </summary>
    unsafe partial class AlarmMgmtSetupPage
    {
        public AlarmMgmtSetupPage( Gid selectedObject )
            : base( selectedObject )
        {
            m_pAlarmVC = new NativeHandles.AlarmViewRef( new AlarmVC() );
            m_pAlarmVC.op_MemberSelection().Initialize();
            m_pUserMgmtVC = AddUserMgmtVC( new UserMgmtVC() );
            m_pScheduleVC = AddScheduleVC( new ScheduleVC() );

            m_alarmListLabel = new Label();
            m_alarmList = new Base.Controls.ListView< AlarmListItem >();
            m_spinner = new Base.Controls.SpinnerLabel();
            m_infoPanel = new Panel();
            m_nameLabel = new Base.Controls.Label();
            m_propertiesLabel = new Base.Controls.Label();
            m_propertiesPanel = new Panel();
            m_addButton = new Base.Controls.Button();
            m_editButton = new Base.Controls.Button();
            m_removeButton = new Base.Controls.Button();
            m_pNativeImpl = new NativeHandles.AlarmMgmtNativeHandle();

            m_infoPanel.Controls.Add( m_nameLabel );
            m_infoPanel.Controls.Add( m_propertiesLabel );
            m_infoPanel.Controls.Add( m_propertiesPanel );
            Controls.Add( m_alarmListLabel );
            Controls.Add( m_alarmList );
            Controls.Add( m_spinner );
            Controls.Add( m_infoPanel );
            Controls.Add( m_addButton );
            Controls.Add( m_editButton );
            Controls.Add( m_removeButton );

            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged += OnAlarmInfoChanged_;
            m_pAlarmVC.op_MemberSelection().AlarmRemoved += OnAlarmRemoved_;
            m_pAlarmVC.op_MemberSelection().AlarmConfigChanged += OnAlarmConfigChanged_;
        }

        // The alarm records are the client engine's (opaque boost.AlarmInfo/AlarmConfig); what the
        // page read out of them stood in its native half, which no file holds. The engine stand-in
        // keeps no alarm configurations (the server stand-in serves alarm acknowledgement and
        // assignment only), so it raises none of these and they take the call only.
        private unsafe void OnAlarmInfoChanged_( Eagle.Uuid* pServerId, boost.AlarmInfo* pAlarmInfo )
        {
        }

        private unsafe void OnAlarmRemoved_( Eagle.Uuid* pConfigId, Eagle.Uuid* pAlarmId )
        {
        }

        private unsafe void OnAlarmConfigChanged_( boost.AlarmConfig* pAlarmConfig )
        {
        }
    }
}
