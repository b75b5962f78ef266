/*
 * A rule wizard pane that shows a caption above a tree of rule actions and rebuilds that tree each
 * time the pane gains focus. On resize it fits both controls into the area left above the shared
 * rule control. Disposal runs Destruct_, then base disposal, then the child controls, with each
 * step in a finally block so a throw in one step still runs the rest.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using boost;
using CmnClient;
using CmnSys.Rules;
using GuiClr.Base.Controls;
using std;
using GuiClr.ControlTemplates;
namespace GuiClr.Client.RuleMgmt {
	using Label=GuiClr.Base.Controls.Label;

	/// <summary>
	/// RuleActionsPane - Pane for editing Rule actions
	/// </summary>
	partial class RuleActionsPane : RuleWizardPane {
		readonly Label						m_label;
		readonly RuleActionsTree			m_actions;
		bool								m_bUpdating;
		unsafe RuleRegistry*				m_ruleReg;

		/////
		// Destruction
		unsafe void Destruct_() {
		}
		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				try { base.Dispose(true); } finally {
				try { m_actions.Dispose(); } finally {
				m_label.Dispose(); }}}
			} else {
				try { Destruct_(); } finally {
				base.Dispose(false); }
			}
		}

		/////
		// Update
		protected override void OnFocused_() {
			BuildTree_();
		}

		/////
		// Size layout
		protected override void OnSizeChanged(EventArgs e) {
			base.OnSizeChanged(e);
			// Layout uses only the area above the rule control, which the base class places in the
			// bottom 40% of the client height.
			Rectangle r= NonRuleArea;
			m_label.ResizeToWidth(r.Width);
			GuiClr.Layout.Position(m_label,r.Left,r.Top);
			// The tree must be positioned before it is stretched, because its height is computed
			// from its own Top.
			GuiClr.Layout.Position(m_actions,r.Left,GuiClr.Layout.BelowLarge(m_label));
			// The tree takes all height from its top down to the bottom of the non-rule area, so
			// it grows and shrinks with the pane.
			GuiClr.Layout.Stretch(m_actions,r.Width,r.Bottom-m_actions.Top);
		}
	}

	/////
	// Rule Utility Functions
	class RuleUtil {
	}
}
