/*
 * A rule wizard pane that shows only a caption in the area above the shared rule control. Its
 * rule-update hook does nothing, so rule changes leave it as it is.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.Base.Wizards;
using boost;
using std;
using CmnSys.Rules;
namespace GuiClr.Client.RuleMgmt {
	using Label=GuiClr.Base.Controls.Label;

	/// <summary>
	/// RuleSchedulePane - Pane for editing Rule schedules
	/// </summary>
	class RuleSchedulePane : RuleWizardPane {
		readonly Label	m_label;

		/////
		// Destruction
		void Destruct_() {
		}
		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				// The caption is disposed after base disposal, inside a finally block, so it is
				// released even if base disposal throws.
				try { base.Dispose(true); } finally {
				m_label.Dispose(); }}
			} else {
				try { Destruct_(); } finally {
				base.Dispose(false); }
			}
		}

		/////
		// Update from rule
		protected override void UpdateFromRule_() {
		}

		/////
		// Size layout
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			// The caption spans the full width of the non-rule area and sits at its top-left
			// corner.
			Rectangle r= NonRuleArea;
			m_label.ResizeToWidth(r.Width);
			GuiClr.Layout.Position(m_label,r.Left,r.Top);
		}
	}
}
