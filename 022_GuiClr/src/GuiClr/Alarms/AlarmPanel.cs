/*
 * Shows alarms in a tab panel: three count labels across the top, a main alarm list, a second list
 * of assigned alarms that appears on demand, and an info panel filling the rest. The panel handles
 * alarm info, config and removal events of the alarm view control, which Destruct_ detaches again.
 * Selection is kept exclusive between the two lists, with m_pSelectedItem tracking whichever item
 * is current and driving the action controls. The layout splits the height by fixed fractions that
 * shrink the main list once the assigned list is shown.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Eagle;
using NativeHandles;
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.ViewControls;
using VcView = GuiClr.ViewWindow.ViewWindow;
using TabPanel = GuiClr.Base.Controls.TabPanel;
using Label = GuiClr.Base.Controls.Label;


namespace GuiClr.Alarms
{
    /// <summary>A panel to display alarms.</summary>
    public partial class AlarmPanel : TabPanel
    {
        #region Member variables
        private VcView m_pParent;
        private Label m_pActiveCountLabel;
        private Label m_pAssignedToMeCountLabel;
        private Label m_pAssignedToOthersCountLabel;
        private AlarmList m_pAlarmList;
        private AlarmList m_pAssignedAlarmList;
        private AlarmListItem m_pSelectedItem;
        private AlarmInfoPanel m_pInfoPanel;
        private bool m_bShowAssignedList;
        private UInt32 m_activeAlarms;
        private UInt32 m_assignedToOthersAlarms;
        private UInt32 m_assignedToMeAlarms;
        private readonly AlarmViewRef m_pAlarmVC;
        private readonly ViewControlHandle m_pClientSystemVC;
        private readonly System.Windows.Forms.Timer m_initTimer;
        private readonly AlarmPanelNativeHandle m_pNativeImpl;
        #endregion // Member variables

        #region Member callbacks

        #region GuiClr.Base.Controls.TabPanel overrides
        protected override void OnActiveChanged(EventArgs e)
        {
            base.OnActiveChanged(e);

            // Keeps the info panel's active state in step with the tab, and calls SelectLatest_
            // when the tab changes state with nothing selected.
            m_pInfoPanel.Active = Active;
            if (m_pSelectedItem == null)
                SelectLatest_();
        }

        /// <summary>Override (size change) layout to stretch the alarm views.</summary>
        protected override void DoLayout_(Size size)
        {
            // Worked sizes for a 400x600 panel and an offset of 8: width 384, inner height 584,
            // main list 128 with the assigned list shown or 186 without (22% or 32%, truncated),
            // assigned list 99 (17%).
            Int32 offset = Layout.s_formBuffer;
            var alarmRight = size.Width - offset - offset;

            Int32 listBottom;
            Int32 sizeTmp2;
            {
                var tmp = size.Height - offset;
                sizeTmp2 = tmp - offset;

                if (m_bShowAssignedList)
                {
                    Single gr125 = sizeTmp2;
                    listBottom = (Int32)(gr125 * (Single)0.22);
                }
                else
                {
                    Single gr225 = sizeTmp2;
                    listBottom = (Int32)(gr225 * (Single)0.32);
                }
            }

            // The active alarm count is at the top left.
            Layout.Position(m_pActiveCountLabel, Layout.s_formBuffer+offset, offset);

            // Per-user counts are beside the other counts.
            Layout.PositionBeside(m_pAssignedToMeCountLabel, m_pActiveCountLabel);
            Layout.PositionBeside(m_pAssignedToOthersCountLabel, m_pAssignedToMeCountLabel);

            // The main list below the counts.
            Layout.Position(m_pAlarmList, offset, Layout.BelowLarge(m_pActiveCountLabel));
            Layout.Stretch(m_pAlarmList, alarmRight, listBottom);

            // Assigned list is below the main list.
            Layout.PositionBelow(m_pAssignedAlarmList, m_pAlarmList);
            // The assigned list is positioned and sized even while hidden, so it is ready when
            // ShowAssignedList_ makes it visible.
            Layout.Stretch(m_pAssignedAlarmList, alarmRight, (Int32)((Single)sizeTmp2 * (Single)0.17));

            // The alarm info is below the alarm list.
            if (m_bShowAssignedList)
                Layout.Position(m_pInfoPanel, offset, Layout.BelowLarge(m_pAssignedAlarmList));
            else
                Layout.Position(m_pInfoPanel, offset, Layout.BelowLarge(m_pAlarmList));
            // Info panel height is whatever remains down to the bottom offset, so it depends on
            // Top having just been set by one of the Position calls above.
            Layout.Stretch(m_pInfoPanel, alarmRight, size.Height - offset - m_pInfoPanel.Top);
        }
        #endregion // GuiClr.Base.Controls.TabPanel overrides

        /// <summary>Unsubscribe from the alarm view control.</summary>
        unsafe private void Destruct_()
        {
            // Each removal builds a new delegate; it still detaches the subscribed one because
            // delegates compare equal on target and method.
            m_pAlarmVC.op_MemberSelection().AlarmInfoChanged -= new AlarmInfoHandler(OnAlarmInfoChanged_);
            m_pAlarmVC.op_MemberSelection().AlarmConfigChanged -= new AlarmConfigHandler(OnAlarmConfigChanged_);
            m_pAlarmVC.op_MemberSelection().AlarmRemoved -= new UuidUuidHandler(OnAlarmRemoved_);
        }

        /// <summary>Process an updated info block for an alarm.</summary>
        unsafe private void OnAlarmInfoChanged_(Uuid* serverId, boost.AlarmInfo* pAlarmInfo)
        {
            // The server id is not used; only the info block is processed.
            ProcessAlarmInfo_(pAlarmInfo);
        }

        private void OnSelectedAlarmChanged_()
        {
            // Deselect the assigned list.
            m_pAssignedAlarmList.SelectedItem = null;

            // First, find out if this is a different item.
            var pSelectedItem = m_pAlarmList.SelectedItem;
            // Compared by reference so the action controls are refreshed only when a different
            // item, or none, becomes selected.
            if (pSelectedItem != m_pSelectedItem)
            {
                m_pSelectedItem = pSelectedItem;
                UpdateActionControls_();
            }
        }

        private void OnSelectedAssignedAlarmChanged_()
        {
            // Deselect the normal list.
            m_pAlarmList.SelectedItem = null;

            // First, find out if this is a different item.
            var pSelectedItem = m_pAssignedAlarmList.SelectedItem;
            // Same rule as the main list: a repeat notification for the current item leaves the
            // action controls untouched.
            if (pSelectedItem != m_pSelectedItem)
            {
                m_pSelectedItem = pSelectedItem;
                UpdateActionControls_();
            }
        }

        /// <summary>Show the secondary alarm list, if it is not shown yet.</summary>
        private void ShowAssignedList_()
        {
            // One-way switch: once shown the assigned list stays visible, and the layout is redone
            // at once with the panel's current client size so the info panel moves below it.
            if (!m_bShowAssignedList)
            {
                m_bShowAssignedList = true;
                m_pAssignedAlarmList.Visible = true;
                var clientSize = Panel_.ClientSize;
                DoLayout_(clientSize);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private static Boolean IsAcknowledged_(AlarmListItem pItem)
        {
            return  (pItem.Status == AlarmStatus_t.acknowledged);
        }
        #endregion // Member callbacks

        #region Member properties

        /// <summary>The native implementation.</summary>
        private unsafe AlarmPanelNativeImpl* NativeImpl
        {
            // Raw pointer into the handle's native object; it is only usable until Dispose
            // releases m_pNativeImpl.
            get { return m_pNativeImpl.GetRef(); }
        }
        #endregion // Member properties

        #region IDisposable
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
            if (disposing)
            {
                // Each step sits in the finally of the one before, so a throwing step still lets
                // the rest run; events are detached first, while m_pAlarmVC is still alive, and
                // m_pAlarmVC is disposed last.
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing);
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
                                m_initTimer.Dispose();
                            }
                            finally
                            {
                                try
                                {
                                    m_pClientSystemVC.Dispose();
                                }
                                finally
                                {
                                    { m_pAlarmVC.Dispose(); }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without disposing, only the event subscriptions are dropped and the base class
                // is told; the owned handles, timer and view controls are left alone.
                try
                {
                    Destruct_();
                }
                finally { base.Dispose(disposing); }
            }
        }
        #endregion // IDisposable
    }

}
