/*
 * A rule wizard pane for choosing the rule type. It shows a caption and two fixed-size buttons,
 * centred horizontally and stacked below the caption, in the area above the shared rule control.
 * Its rule-update hook does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base.Controls;
namespace GuiClr.Client.RuleMgmt {
	using Button=GuiClr.Base.Controls.Button;
	using Label=GuiClr.Base.Controls.Label;

	/// <summary>
	/// RuleTypePane - Pane for editing Rule types
	/// </summary>
	class RuleTypePane : RuleWizardPane {
		readonly Label	m_label;
		readonly Button	m_triggeredButton;
		readonly Button	m_scheduledButton;

		/////
		// Destruction
		void Destruct_() {
		}
		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				try { base.Dispose(true); } finally {
				try { m_scheduledButton.Dispose(); } finally {
				try { m_triggeredButton.Dispose(); } finally {
				m_label.Dispose(); }}}}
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
			const int buttonWidth= 300;
			const int buttonHeight= 50;
			Rectangle r= NonRuleArea;
			m_label.ResizeToWidth(r.Width);
			GuiClr.Layout.Position(m_label,r.Left,r.Top);
			// Both buttons get the same fixed size, so centring one of them lines up the pair.
			GuiClr.Layout.Stretch(m_triggeredButton,buttonWidth,buttonHeight);
			GuiClr.Layout.Stretch(m_scheduledButton,buttonWidth,buttonHeight);
			// The centring offset uses the button's width after stretching. For example, an area
			// 800 wide and a button 300 wide gives (800-300)/2 = 250. An area narrower than the
			// button gives a negative offset.
			int pad= (r.Width-m_triggeredButton.Width)/2;
			// The first button sits one large buffer below the caption.
			GuiClr.Layout.Position(m_triggeredButton,r.Left+pad,m_label.Bottom+GuiClr.Layout.s_formBufferLarge);
			GuiClr.Layout.PositionBelowLarge(m_scheduledButton,m_triggeredButton);
		}
	}
}
