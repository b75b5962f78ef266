/*
 * A dialog that edits the interval parameter of a stop action through a minute-and-second picker,
 * with OK and Cancel buttons and a native action pointer.
 */
using System.Windows.Forms;
using GuiClr.Base.Controls;

namespace GuiClr.Client.RuleMgmt {
	using Label=System.Windows.Forms.Label;
	using Button=System.Windows.Forms.Button;

	/// <summary>
	/// RuleStopParamsForm - Form for editing parameters of the Stop action
	/// </summary>
	partial class RuleStopParamsForm : Form {
		unsafe boost.NativeRecordZinnia*	m_pAction;
		readonly Label				m_intervalLabel;
		readonly MinuteAndSecondPicker m_interval;
		readonly Button				m_okButton;
		readonly Button				m_cancelButton;

		/////
		// Destruction
		protected override void Dispose(bool b) {
			if (b) {
				// UI teardown runs first, then base disposal, then the controls in reverse order
				// of declaration, with each step in a finally chain.
				try { DestructUi_(); } finally {
				try { base.Dispose(true); } finally {
				try { m_cancelButton.Dispose(); } finally {
				try { m_okButton.Dispose(); } finally {
				try { m_interval.Dispose(); } finally {
				m_intervalLabel.Dispose(); }}}}}
			} else {
				// On the finalizer path, only UI teardown and base disposal run.
				try { DestructUi_(); } finally {
				base.Dispose(false); }
			}
		}
	}
}
