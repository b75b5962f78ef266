namespace GuiClr.Client.Forms
{
	internal partial class ListViewUserSorter
	{
		/// <summary>
		/// Orders the user list's rows by their shown names (as ListViewGroupSorter orders the group rows).
		/// </summary>
		public int Compare(object x, object y)
		{
			return string.Compare(((System.Windows.Forms.ListViewItem)x).Text, ((System.Windows.Forms.ListViewItem)y).Text);
		}
	}
}
