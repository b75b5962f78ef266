using System;
using System.Windows.Forms;


using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Forms;
using GuiClr.Client.Controls;
using GuiClr.Client.SetupWindows;

using Label = GuiClr.Base.Controls.Label;

namespace GuiClr.Client.Forms
{
	///	<summary>
	///	Login form for an LDAP user: domain, username and password.
	///	</summary>
	public partial class LdapUserLoginForm : ControlSetSetupPage
	{
		#region Construction and destruction

		///	<summary>
		///	Constructor.
		///	</summary>
		public LdapUserLoginForm()
			: base()
		{
			//	If we throw in Construct_, we have to clean up ourselves.

			bool bSet = false;

			try
			{
				Construct_();
				bSet = true;
			}

			finally
			{
				// The base constructor has already run its own Construct_; this guard covers only
				// the derived Construct_.
				if (!bSet)
					base.Dispose(true);
			}
		}

		///	<summary>
		///	Inserts controls into this form.
		///	</summary>
		///	<remarks>Derived from ControlSetSetupPage.</remarks>
		protected override void AddControls_()
		{
			Controls.Add(m_pDomainLabel);
			Controls.Add(m_pDomainValueLabel);
			Controls.Add(m_pUsernameLabel);
			Controls.Add(m_pPasswordLabel);
			Controls.Add(m_pUsernameTextBox);
			Controls.Add(m_pPasswordTextBox);

			// Each group pairs a caption with its field; the order of the array gives the row
			// order: domain, username, password.
			LayoutGroup_t domainGroup = new LayoutGroup_t(
				m_pDomainLabel,
				m_pDomainValueLabel,
				true
				);

			LayoutGroup_t usernameGroup = new LayoutGroup_t(
				m_pUsernameLabel,
				m_pUsernameTextBox,
				true
				);

			LayoutGroup_t passwordGroup = new LayoutGroup_t(
				m_pPasswordLabel,
				m_pPasswordTextBox,
				true
				);

			// The grid is laid out after all six controls have been added to Controls.
			GuiClr.Layout.GridLayout(
				GuiClr.Layout.s_controlBuffer,
				NativeGlobals.s_gridLayoutOffset,
				GuiClr.Layout.s_controlBuffer,
				new LayoutGroup_t[] { domainGroup, usernameGroup, passwordGroup }
				);
		}

		///	<summary>
		///	Destructions..
		///	</summary>
		private void Destruct_()
		{
			// The view is closed before the domain holder it may reference is disposed.
			CloseCSView_();

			if (m_pDomainInfoHolder != null)
				m_pDomainInfoHolder.Dispose();

			// Nulled so a second Dispose call skips the holder.
			m_pDomainInfoHolder = null;
		}

		#endregion

		///	<summary>
		///	Puts the cursor in the username control.
		///	</summary>
		///	<param name="sender"></param>
		///	<param name="e"></param>

		private void OnFormFocus_(object sender, EventArgs e)
		{
			// Focus goes to the username box so typing starts there instead of on the read-only
			// domain label.
			m_pUsernameTextBox.Focus();
		}

		#region Textbox IDs.

		private Label m_pDomainLabel;
		private Label m_pDomainValueLabel;
		private Label m_pUsernameLabel;
		private Label m_pPasswordLabel;
		private StringInfoItemTextBox m_pUsernameTextBox;
		private StringInfoItemTextBox m_pPasswordTextBox;
		private StringInfoItemHolder m_pDomainInfoHolder;

		#endregion

		#region Component Designer generated code

		///	<summary>
		///	Clean up any resources being used.
		///	</summary>
		///	<remarks>Overridden from System.ComponentModel.Component.</remarks>
		protected override void Dispose( bool bDisposing )
		{
			if (bDisposing)
			{
				try
				{
					this.Destruct_();
				}

				finally
				{
					//	Call the ancestor in a finally block to make sure
					//	it always gets called.

					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.Destruct_();
				}

				finally
				{
					//	Call the ancestor in a finally block to make sure
					//	it always gets called.

					base.Dispose(false);
				}
			}
		}

		#endregion
	}
}
