using System;

using System.Windows.Forms;
using GuiClr.Base.Controls;
using GuiClr.ControlTemplates;
using GuiClr.Client.ViewControls;
using Button = System.Windows.Forms.Button;

using Label = GuiClr.Base.Controls.Label;

namespace GuiClr.Client.Forms
{
	////	<summary>
	//	Displays a list of users and the groups they can be mapped to.
	////	</summary>
	internal class MapUsersToGroupsForm : Form
	{
		private Label m_pWelcomeLabel;
		private CheckBoxListPanel m_pGroupCbList;
		private LockedListView m_pListView;
		private UserMgmtVC m_pVC;
		private int m_columnWidth;
		private Button m_pCancelButton;
		private Button m_pOkButton;

		//
		//Releases the welcome label.
		//
		private void Destruct_()
		{
			if (m_pWelcomeLabel != null)
				m_pWelcomeLabel.Dispose();

			// Nulled so a repeated Dispose skips the label.
			m_pWelcomeLabel = null;
		}

		//
		//Called when the Cancel button is clicked.
		//
		private void OnCancelClick_( object sender, EventArgs e )
		{
			this.DialogResult = DialogResult.Cancel;
		}

		//
		//Called when an item in the list is about to checked.
		//
		private void OnItemCheck_( object sender, ItemCheckEventArgs e )
		{
			// Items that are not UserListItem are never blocked.
			UserListItem item = m_pListView.Items[e.Index] as UserListItem;

			//
			//Prevent the item from being checked if the user already exists.
			//
			if ( item != null && item.UserExists)
			{
				// Overriding NewValue cancels the check before the list applies it, so existing
				// users can never be selected.
				e.NewValue = CheckState.Unchecked;
			}
		}

		//
		//Occurs when the form is first made visible.
		//
		protected override void OnShown( EventArgs e )
		{
			base.OnShown( e );

			//
			//If there aren't any users, close the form since there's nothing
			//to be done.
			//
			if ( this.m_pListView.Items.Count == 0 )
			{
				// Setting DialogResult on a modal form closes it, so an empty list dismisses the
				// dialog at once.
				this.DialogResult = DialogResult.Cancel;
			}
		}

		//
		//Clean up any resources being used.
		//
		protected override void Dispose( bool bDisposing )
		{
			if (bDisposing)
			{
				try
				{
					Destruct_();
				}

				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
