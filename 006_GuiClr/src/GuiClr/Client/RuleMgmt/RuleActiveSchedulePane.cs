/*
 * A rule wizard pane that shows a caption and a schedule control above the shared rule control.
 * Edits to the schedule go back into the rule through BuildRule_. The pane lays itself out before
 * the base resize handling runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Client.ScheduleMgmt;
namespace GuiClr.Client.RuleMgmt {
	using Label=GuiClr.Base.Controls.Label;

	/// <summary>
	/// RuleActiveSchedulePane - Pane for editing Rule Active Schedules
	/// </summary>
	partial class RuleActiveSchedulePane : RuleWizardPane {
		readonly Label					m_label;
		readonly RuleScheduleControl	m_schedule;
		ScheduleVC						m_pScheduleVC;

		bool							m_bCanUpdate;

		/////
		// Destruction
		void Destruct_() {
		}
		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				try { base.Dispose(true); } finally {
				try { m_schedule.Dispose(); } finally {
				m_label.Dispose(); }}}
			} else {
				try { Destruct_(); } finally {
				base.Dispose(false); }
			}
		}

		/////
		// Layout
		protected override void OnSizeChanged(EventArgs e) {
			// Layout comes first so that base handling, including SizeChanged subscribers, sees
			// the new positions.
			DoLayout_();
			base.OnSizeChanged(e);
		}
		void DoLayout_() {
			Rectangle r= NonRuleArea;
			m_label.ResizeToWidth(r.Width);
			GuiClr.Layout.Position(m_label,r.Left,r.Top);
			// The schedule is indented five large buffers from the left and sits one large buffer
			// below the caption.
			GuiClr.Layout.Position(m_schedule,r.Left+GuiClr.Layout.s_formBufferLarge*5,
				m_label.Bottom+GuiClr.Layout.s_formBufferLarge);
		}

		/////
		// Update
		void OnScheduleChanged_() {
			BuildRule_();
		}
	}
}
