/*
 * Base class for rule wizard panes. The bottom 40% of the client height holds a RuleControl that
 * shows the current rule, and subclasses lay out their own controls in NonRuleArea above it.
 * Assigning Rule moves the RuleChanged subscription to the new holder, passes the holder to the
 * rule control and calls UpdateFromRule_, which subclasses override to refresh. Each later
 * RuleChanged call repeats that refresh.
 */
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Client.ViewControls;
namespace GuiClr.Client.RuleMgmt {

	/// <summary>
	/// RuleWizardPane - base for Rule creation/editing panes
	/// </summary>
	class RuleWizardPane : Base.Wizards.WizardPane {
		/// <summary>
		/// The current rule holder, shared with subclasses. It may be null.
		/// </summary>
		protected RuleHolder				m_pRule;
		readonly RuleControl				m_ruleControl;

		/////
		// Construction
		void Construct_() {
			Controls.Add(m_ruleControl);
		}

		/////
		// Destruction
		void Destruct_() {
			Controls.Clear();
			// Unsubscribing removes the holder's delegate reference to this pane, so the holder
			// stops calling into a disposed pane.
			if (m_pRule!=null)
				m_pRule.RuleChanged-= OnRuleChanged_;
		}
		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				try { base.Dispose(true); } finally {
				m_ruleControl.Dispose(); }}
			} else {
				// The finalizer path skips Destruct_, so the control collection and event handlers
				// are left untouched.
				base.Dispose(false);
			}
		}

		protected Rectangle NonRuleArea {
			get {
				// The 40% split must match OnSizeChanged. For example, a height of 500 gives a
				// control height of 200 and 300 above it, less s_controlBuffer.
				int controlHeight= (int)(ClientSize.Height*.40);
				int rHeight= ClientSize.Height-controlHeight;
				return new Rectangle(0,0,ClientSize.Width,rHeight-GuiClr.Layout.s_controlBuffer);
			}
		}

		public RuleHolder Rule {
			set {
				// Assigning the same holder again does nothing, which avoids a second
				// subscription.
				if (m_pRule!=value) {
					if (m_pRule!=null)
						m_pRule.RuleChanged-= OnRuleChanged_;
					m_pRule= value;
					m_ruleControl.Rule= value;
					if (m_pRule!=null)
						m_pRule.RuleChanged+= OnRuleChanged_;
					// The refresh runs even when the new value is null.
					UpdateFromRule_();
				}
			}
		}
		public UserMgmtVC UserMgmtVC {
			get { return m_ruleControl.UserMgmtVC; }
			set { m_ruleControl.UserMgmtVC= value; }
		}

		/////
		// Event handling
		protected override void OnSizeChanged(System.EventArgs e) {
			base.OnSizeChanged(e);
			int controlHeight= (int)(ClientSize.Height*.40);
			// The rule control spans the full width and is pinned to the bottom edge; the cast
			// truncates its height.
			m_ruleControl.Size= new Size(ClientSize.Width,controlHeight);
			m_ruleControl.Location= new Point(0,ClientSize.Height-m_ruleControl.Height);
		}
		void OnRuleChanged_() {
			UpdateFromRule_();
		}
		protected virtual void UpdateFromRule_() {
		}
	}
}
