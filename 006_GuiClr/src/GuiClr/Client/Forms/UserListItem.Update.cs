namespace GuiClr.Client.Forms
{
	internal partial class UserListItem
	{
		/// <summary>
		/// Refreshes the row for UserExists: a user that already exists may not be checked (the
		/// mapping form's OnItemCheck_ refuses it), so its check is cleared.
		/// </summary>
		private void Update_()
		{
			if (m_bExists)
				Checked = false;
		}
	}
}
