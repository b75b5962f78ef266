/*
 * A dialog that picks the users and groups for an action. Two check boxes act as a pair, choosing
 * either any user or an explicit selection, and the user/group tree is enabled only for an
 * explicit selection. SetSelectedUsersGroups loads native sets into the form, and
 * GetSelectedUsersGroups writes the choice back into caller-owned sets.
 */
using System;
using System.Windows.Forms;
using std;
using GuiClr.Base.Controls;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.RuleMgmt {
	using Button=System.Windows.Forms.Button;
	using CheckBox=GuiClr.Base.Controls.CheckBox;

	/// <summary>
	/// RuleParamUsersForm - Form for editing Users and Groups into an action
	/// </summary>
	class RuleParamUsersForm : Form {
		UserMgmtVC			m_pUserMgmtVC;
		readonly CheckBox	m_anyUserButton;
		readonly CheckBox	m_selectUserButton;
		readonly UserGroupTree m_usersTree;
		readonly Button		m_okButton;
		readonly Button		m_cancelButton;

		/////
		// Destruction
		protected override void Dispose(bool b) {
			if (b) {
				try { DestructUi_(); } finally {
				try { base.Dispose(true); } finally {
				try { m_cancelButton.Dispose(); } finally {
				try { m_okButton.Dispose(); } finally {
				try { m_usersTree.Dispose(); } finally {
				try { m_selectUserButton.Dispose(); } finally {
				m_anyUserButton.Dispose(); }}}}}}
			} else {
				try { DestructUi_(); } finally {
				base.Dispose(false); }
			}
		}

		/////
		// Apis
		public unsafe void SetSelectedUsersGroups(NativeUserSet* users, NativeUserSet* groups) {
			m_usersTree.SetSelectedUsersGroups(users,groups);
			// Any-user mode is chosen only when both sets are empty. For example, no users and one
			// group gives explicit-selection mode.
			m_anyUserButton.Checked= users->IsEmpty() && groups->IsEmpty();
			m_selectUserButton.Checked= !m_anyUserButton.Checked;
			// The tree is editable only in explicit-selection mode, which keeps it in step with
			// the check boxes.
			m_usersTree.Enabled= m_selectUserButton.Checked;
		}
		public unsafe void GetSelectedUsersGroups(NativeUserSet* users, NativeUserSet* groups) {
			// In any-user mode the tree is not read, and both output sets are emptied, so empty
			// sets mean any user.
			if (m_selectUserButton.Checked)
				m_usersTree.GetSelectedUsersGroups(users,groups);
			else {
				users->Clear();
				groups->Clear();
			}
		}

		/////
		// GUI Destruction
		void DestructUi_() {
			// Removing the children here detaches them before base disposal, and the explicit
			// Dispose calls that follow then release them.
			Controls.Clear();
		}

		/////
		// Button events
		void OnAnyUserClick_(object sender, EventArgs e) {
			// Clicking one box unchecks the other, so the pair behaves like radio buttons.
			m_selectUserButton.Checked= false;
			m_usersTree.Enabled= false;
		}
		void OnSelectUserClick_(object sender, EventArgs e) {
			m_anyUserButton.Checked= false;
			m_usersTree.Enabled= true;
		}
	}
}
