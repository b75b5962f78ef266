/*
 * Manages a list of schedules in a dialog: the list shows ScheduleListItem entries, the embedded
 * ScheduleEditControl edits the selected one, and a reference to the shared schedule view-control
 * supplies change notifications. Moving off a schedule is vetoed when its recurrence fails
 * validation. Name edits mark the schedule as edited unless an override flag suppresses that, and
 * new schedules get the first free numbered name. Dispose detaches the event handlers before
 * releasing the native handle, the controls and the view-control reference.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CmnSys.Schedule;
using GuiClr.Base.Controls;
using System.Windows.Forms;
namespace GuiClr.Client.ScheduleMgmt
{
    partial class ScheduleEditForm : Form
    {
        /// <summary>
        /// Does nothing on an empty list. Otherwise it selects the first row and then calls the
        /// selection handler itself rather than relying on the list to do so.
        /// </summary>
        void SelectFirstItem_()
        {
            if (m_scheduleList.Count > 0)
            {
                m_scheduleList.SelectedIndex = 0;
                OnSelectedItemChanged_();
            }
        }

        /// <summary>
        /// Can only clear the flag, never set it, so a veto from another handler stays in force; a
        /// failed recurrence check keeps the current schedule selected.
        /// </summary>
        void OnSelectedItemChanging_(ref bool bContinueChangingIndex)
        {
            if (false == ValidateCurrentRecurrence_())
                bContinueChangingIndex = false;
        }

        void OnCancelButtonClick_(object sender, EventArgs e)
        {        
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        void OnScheduleNameEdited_()
        {
            if (m_bScheduleEditedOverride == false)
                OnScheduleEdited_();
        }
        
        /// <summary>
        /// Tries the localized name pattern with 1, 2, 3 and so on and returns the first result
        /// IsUniqueScheduleName_ accepts. With numbers 1 and 2 already taken, the loop runs twice
        /// and returns the name for 3.
        /// </summary>
        string GetUniqueScheduleName_()
        {
            string newScheduleName;
            int i = 1;
            newScheduleName = NativeHandles.Localization.GetString("SchedulesMgmtNewScheduleUniqueName") % i;

            if (false == IsUniqueScheduleName_(newScheduleName))
            do
            {
                i = i + 1;
                newScheduleName = NativeHandles.Localization.GetString("SchedulesMgmtNewScheduleUniqueName") % i;
            }
            while (false == IsUniqueScheduleName_(newScheduleName));

            return newScheduleName;
        }

        unsafe private ScheduleEditFormNativeImpl* NativeImpl
        {
            get { return m_pNativeImplScheduleEditForm.GetRef(); }
        }

        readonly NativeHandles.ScheduleVCReference m_pVC;
        readonly ListView<ScheduleListItem> m_scheduleList;
        readonly ScheduleEditControl m_editControl;
        readonly GuiClr.Base.Controls.Button m_addScheduleButton;
        readonly GuiClr.Base.Controls.Button m_removeScheduleButton;
        readonly System.Windows.Forms.Button m_okButton;
        readonly System.Windows.Forms.Button m_cancelButton;
        readonly GuiClr.Base.Controls.Label m_label;

        unsafe Eagle.Uuid* m_pSelectedScheduleId;
        string m_firstSelectedScheduleIdString;

        bool m_bScheduleEditedOverride;
        bool m_bFirstTimeScheduleSelect;

        readonly NativeHandles.ScheduleEditFormNativeHandle m_pNativeImplScheduleEditForm;

        /// <summary>
        /// Unsubscribes from the view-control and the edit control, so neither keeps calling into
        /// this form once it is disposed; this must run while m_pVC still holds its reference.
        /// </summary>
        private void Cleanup_()
        {
            m_pVC.op_MemberSelection().SchedulesChanged -= OnSchedulesChanged_;
            m_editControl.NameChanged -= OnScheduleNameEdited_;
            m_editControl.NameValidated -= OnScheduleNameValidated_;
        }

        /// <summary>
        /// Cleanup_ runs first, while the view-control reference is still valid. m_pVC is disposed
        /// last, which releases this form's count on the shared view-control.
        /// </summary>
        protected override void Dispose(bool b)
        {
            if (b)
            {
                Cleanup_();
                m_pNativeImplScheduleEditForm.Dispose();
                m_label.Dispose();
                m_cancelButton.Dispose();
                m_okButton.Dispose();
                m_removeScheduleButton.Dispose();
                m_addScheduleButton.Dispose();
                m_editControl.Dispose();
                m_scheduleList.Dispose();
                m_pVC.Dispose();
            }

            base.Dispose(b);
        }
    }

    partial class ScheduleListSorter : IComparer<ScheduleListItem>
    {
        public ScheduleListSorter()
        {
        }
    }
}
